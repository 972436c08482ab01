// Stand-in for the native share sheet plug-in: it prints what is shared.
using System;

public static class ShareManager
{
	public static void Share(string text, string url, string imagePath, string language)
	{
		Console.WriteLine("Share: " + text + " | " + url + " | image '" + imagePath + "' | " + language);
	}
}
