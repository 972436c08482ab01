using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the start's level as the engine would, and finds its objects.
/// </summary>
static class Scene
{
	public static StringWriter output;

	public static void Load()
	{
		Console.SetOut(output = new StringWriter());
		Engine.levels[0] = Level.Build;
		Application.LoadLevel(0);
	}

	public static GameObject Find(string name) => Engine.scene.First(o => o.name == name);

	public static string SpriteOf(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;
}
