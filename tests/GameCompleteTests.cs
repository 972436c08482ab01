/*
 * Drives GameComplete the way the program does. Scene.Load builds a fresh level, and Program.Press
 * sends a button name to every scene object. Engine.Frame ends the frame, which resumes
 * coroutines, then runs invokes as they fall due. Results are read back from the current scene,
 * from the console text captured in Scene.output and from files under persistentDataPath. The
 * helpers look objects up on each use because every load replaces them.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameCompleteTests
{
	static Camera Camera => Scene.Find("Camera").GetComponent<Camera>();

	static bool SoundPlayed => Scene.Find("Soundmanager").GetComponent<AudioSource>().isPlaying;

	/// <summary>
	/// Reads the private static delegate field behind the named event; it is null while nothing is
	/// subscribed, and GetInvocationList on it would then throw.
	/// </summary>
	static Action Event(string name) => (Action)typeof(ScreenshotManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

	/// <summary>
	/// A new temporary folder keeps files left by an earlier test from satisfying the file checks.
	/// </summary>
	static void UseFreshFolder() { Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName; }

	[Fact]
	public void OnlyTheFirstStartHidesTheShareSheetAndEachStartSubscribesToTheScreenshotEvents()
	{
		// startCount is static and outlives earlier loads, so it is reset here for the next load
		// to count as the first Start.
		typeof(GameComplete).GetField("startCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		Scene.Load();

		Assert.False(Scene.Find("ShareSheet").activeSelf);
		var complete = Scene.Find("GameComplete").GetComponent<GameComplete>();
		Assert.Contains(complete, Event("ScreenshotFinishedSaving").GetInvocationList().Select(h => h.Target));
		Assert.Contains(complete, Event("ImageFinishedSaving").GetInvocationList().Select(h => h.Target));

		Scene.Load();
		Assert.True(Scene.Find("ShareSheet").activeSelf);
	}

	[Fact]
	public void SaveScreenshotWritesTheScreenAsAPngAtTheEndOfTheFrameAndSavesItToTheGallery()
	{
		UseFreshFolder();
		Scene.Load();

		Program.Press("SaveScreenshot");
		Assert.True(SoundPlayed);
		Assert.False(Camera.enabled);

		// The capture waits for the end of the frame, so the file is read only after Frame(0)
		// resumes it.
		Engine.Frame(0);
		var png = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "myImage.png"));
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
		// After the 8-byte PNG signature come the IHDR chunk's length and type, then its width at
		// byte 16 and height at byte 20, both big-endian.
		Assert.Equal(Screen.width, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)));
		Assert.Equal(Screen.height, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
		Assert.Equal(png, File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "Gallery", "Kidimage.png")));
		Assert.Contains("Alert:  | Image saved! [OK]", Scene.output.ToString());
		Assert.True(Camera.enabled);

		Camera.enabled = false;
		// The camera already went back on once. Turned off again, it stays off after 1.5 seconds
		// and is on again by 2, so a second switch-on falls due in between.
		Engine.Frame(1.5f);
		Assert.False(Camera.enabled);
		Engine.Frame(0.5f);
		Assert.True(Camera.enabled);
	}

	[Fact]
	public void ShareShowsTheShareSheetAndDismissHidesIt()
	{
		Scene.Load();
		Program.Press("Share");
		Assert.True(Scene.Find("ShareSheet").activeSelf);
		Program.Press("Dismiss");
		Assert.False(Scene.Find("ShareSheet").activeSelf);
	}

	[Fact]
	public void ShareOnTwitterSharesTheMessageAndTheAnswerTurnsTheCameraOn()
	{
		Scene.Load();
		Program.Press("ShareOnTwitter");
		Assert.True(SoundPlayed);
		Assert.Contains("Share: Check out the custom charcter I created with this app. | http://bit.ly/WLjr2x | image '' | en", Scene.output.ToString());

		Camera.enabled = false;
		Program.Press("Twitterresponce");
		Assert.True(Camera.enabled);
	}

	[Fact]
	public void SendEmailOpensTheComposerWithTheCapturedPictureAttached()
	{
		UseFreshFolder();
		Scene.Load();

		Program.Press("SendEmail");
		Assert.True(SoundPlayed);
		Assert.False(Camera.enabled);

		Engine.Frame(0);
		var path = Path.Combine(Application.persistentDataPath, "myImage.png");
		Assert.True(File.Exists(path));
		Assert.Contains("E-mail: to '', subject 'Your Game Name', html True, attached " + path
			+ "\nCheck out the custom charcter I created with this app. \n Your Game Link", Scene.output.ToString());
		Assert.True(Camera.enabled);
	}

	[Fact]
	public void TheSavedEventShowsSavedForASecondAndCancelsTheSlowSaveWarning()
	{
		UseFreshFolder();
		Scene.Load();
		var complete = Scene.Find("GameComplete").GetComponent<GameComplete>();
		var save = Scene.Find("SaveButton").GetComponent<UISprite>();
		// Schedules the slow-save warning half a second out, as a pending invoke that the saved
		// event is expected to cancel.
		complete.Invoke("WaitForSavingScreenShot", 0.5f);
		Camera.enabled = false;

		Event("ScreenshotFinishedSaving")();
		Assert.True(Camera.enabled);
		Assert.Equal("saved", save.spriteName);

		// A new save clears the saved flag, so only the cancel keeps the warning from showing.
		Program.Press("SaveScreenshot");
		Engine.Frame(1);
		Assert.False(Scene.Find("ScreenshotSavingErrorLabel").activeSelf);
		Assert.Equal("save", save.spriteName);

		Camera.enabled = false;
		Event("ImageFinishedSaving")();
		Assert.True(Camera.enabled);
	}

	[Fact]
	public void TheSlowSaveWarningShowsOnceUntilTheNextSave()
	{
		Scene.Load();
		var label = Scene.Find("ScreenshotSavingErrorLabel");

		Program.Press("SaveScreenshot");
		// Pressing the method's name runs it at once instead of waiting for its invoke.
		Program.Press("WaitForSavingScreenShot");
		Assert.True(Camera.enabled);
		Assert.True(label.activeSelf);

		label.SetActive(false);
		Program.Press("WaitForSavingScreenShot");
		Assert.False(label.activeSelf);

		Program.Press("SaveScreenshot");
		Program.Press("WaitForSavingScreenShot");
		Assert.True(label.activeSelf);
	}

	[Fact]
	public void RestartLoadsANewSceneWithEveryCounterBackAtItsStart()
	{
		Scene.Load();
		var hair = Scene.Find("Hair");
		Program.Press("OnChangeHair");

		Program.Press("Restart");

		// Restart loads a new scene, so the first scene's objects are gone, and only the new
		// GameComplete stays subscribed to each event.
		Assert.DoesNotContain(hair, Engine.scene);
		Assert.True(Scene.Find("ShareSheet").activeSelf);
		var complete = Scene.Find("GameComplete").GetComponent<GameComplete>();
		Assert.Equal(new object[] { complete }, Event("ScreenshotFinishedSaving").GetInvocationList().Select(h => h.Target));
		Assert.Equal(new object[] { complete }, Event("ImageFinishedSaving").GetInvocationList().Select(h => h.Target));
		Program.Press("OnChangeHair");
		// One press after the restart shows index 1, so the hair counter starts over.
		Assert.Equal("Hair 1", Scene.SpriteOf("Hair"));
	}
}
