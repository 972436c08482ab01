// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// and the start use, with just enough of the engine's behaviour for them to run. There is no
// renderer, so the screen is blank. Engine, at the end, is not Unity's API: it is what the program
// that plays the engine's part uses to register levels, read the scene and move the game clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Nothing here holds engine memory, so there is nothing to free.
		public static void Destroy(Object obj) { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public bool activeSelf => active;

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.active && o.name == name);

		// Calls the named method, public or private, on each of this object's MonoBehaviours, as a
		// button message does. An object without such a method ignores the message.
		public void SendMessage(string methodName)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(behaviour, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.invokes.Add((Engine.time + time, this, methodName)); }

		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName); }

		// Runs the routine up to its first yield; the end of each frame takes it one yield further.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add(routine);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class Camera : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Debug.Log("Sound: " + clip.name);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// max is excluded.
		public static int Range(int min, int max) => generator.Next(min, max);

		public static void InitState(int seed) { generator = new System.Random(seed); }
	}

	public static class Screen
	{
		public static int width = 768, height = 1024;
	}

	public static class Application
	{
		public static string persistentDataPath = Directory.CreateDirectory(
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "DressUp")).FullName;
		public static int loadedLevel;

		// Calls OnDestroy on the current scene's MonoBehaviours and drops the scene with its pending
		// invokes and coroutines, builds the level and calls Start on each of its MonoBehaviours.
		public static void LoadLevel(int index)
		{
			foreach (var behaviour in Engine.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
				Engine.Call(behaviour, "OnDestroy");
			Engine.scene.Clear();
			Engine.invokes.Clear();
			Engine.coroutines.Clear();
			loadedLevel = index;
			Engine.levels[index]();
			foreach (var behaviour in Engine.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
				Engine.Call(behaviour, "Start");
		}
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		// The screen is blank, and so is the texture already.
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true) { }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			var png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}

	public class WaitForEndOfFrame { }

	public class WWWForm
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { fields[fieldName] = (fileName, contents); }

		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
	}

	public static class Engine
	{
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static float time;
		internal static readonly List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		// Ends the frame, so that waiting coroutines go on, then lets the given seconds pass,
		// running each invoke as it falls due.
		public static void Frame(float seconds)
		{
			foreach (var routine in coroutines.ToArray())
				if (!routine.MoveNext())
					coroutines.Remove(routine);
			float end = time + seconds;
			for (var next = Due(end); next.target != null; next = Due(end))
			{
				invokes.Remove(next);
				time = next.due;
				Call(next.target, next.method);
			}
			time = end;
		}

		static (float due, MonoBehaviour target, string method) Due(float end) => invokes.Where(i => i.due <= end).OrderBy(i => i.due).FirstOrDefault();

		internal static void Call(MonoBehaviour behaviour, string methodName)
		{
			behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}
}

namespace UnityEngine.UI { }
