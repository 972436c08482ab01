using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads level 0, then reads lines until input ends. "wait N" lets N
/// seconds of game time pass; any other line is a button, sent by name to the scene's objects,
/// and ends the frame. After each line it prints what changed on screen.
/// </summary>
public static class Program
{
	static readonly Dictionary<GameObject, string> printed = new Dictionary<GameObject, string>();

	public static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			var size = args[0].Split('x');
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		Engine.levels[0] = Level.Build;
		Application.LoadLevel(0);
		PrintChanges();
		for (string line; (line = Console.ReadLine()) != null; PrintChanges())
		{
			line = line.Trim();
			if (line.StartsWith("wait "))
				Engine.Frame(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
			else if (line.Length > 0)
			{
				Press(line);
				Engine.Frame(0);
			}
		}
	}

	// Sends the button's name to each of the scene's objects, as a button message would.
	public static void Press(string button)
	{
		foreach (var obj in Engine.scene.ToArray())
			obj.SendMessage(button);
	}

	static void PrintChanges()
	{
		foreach (var obj in Engine.scene)
		{
			var state = Describe(obj);
			if (!printed.TryGetValue(obj, out var before) || before != state)
				Console.WriteLine("  " + obj.name + ": " + state);
			printed[obj] = state;
		}
	}

	static string Describe(GameObject obj)
	{
		var parts = new List<string> { obj.activeSelf ? "shown" : "hidden" };
		var renderer = obj.GetComponent<SpriteRenderer>();
		if (renderer != null)
			parts.Add(renderer.enabled ? "sprite " + renderer.sprite.name : "renderer hidden");
		var camera = obj.GetComponent<Camera>();
		if (camera != null)
			parts.Add(camera.enabled ? "camera on" : "camera off");
		var button = obj.GetComponent<UISprite>();
		if (button != null)
			parts.Add("sprite name " + button.spriteName);
		parts.Add("position " + obj.transform.localPosition);
		parts.Add("scale " + obj.transform.localScale);
		return string.Join(", ", parts);
	}
}
