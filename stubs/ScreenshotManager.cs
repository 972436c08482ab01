// Stand-in for the screenshot plug-in: only its two events. Nothing in the program asks it to save,
// so nothing raises them.
using System;

public class ScreenshotManager
{
	public static event Action ScreenshotFinishedSaving;
	public static event Action ImageFinishedSaving;
}
