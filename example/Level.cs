/*
 * Builds level 0 when Application.LoadLevel calls it. Every new GameObject joins Engine.scene from
 * its constructor, and LoadLevel calls Start on the scene's MonoBehaviours only after this
 * returns, so each Start sees every field set here. Gamemanager gets one object per wardrobe slot,
 * each showing sprite [0] of a new array of blank sprites, plus particles and GUI groups.
 * GameComplete, Soundmanager and ResolutionManager get the objects they use.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Level 0, as the engine's scene and inspector would set it up: the objects that the scripts'
/// fields and GameObject.Find need, with blank placeholder sprites named after their slot and index.
/// </summary>
public static class Level
{
	public static void Build()
	{
		var game = new GameObject("Gamemanager").AddComponent<Gamemanager>();
		// The inner assignment stores the array on the manager and also hands it to Slot, so the
		// slot's first sprite is element [0] of that same array.
		game.Window_Weather = Slot("Window_Weather", game.Window_WeatherSprites = Sprites("Window_Weather", 6));
		game.Body = Slot("Body", game.BodySprites = Sprites("Body", 8));
		game.Hair = Slot("Hair", game.HairSprites = Sprites("Hair", 20), false);
		game.Dress = Slot("Dress", game.DressSprites = Sprites("Dress", 20), false);
		game.Shirt = Slot("Shirt", game.ShirtSprites = Sprites("Shirt", 20));
		game.Pant = Slot("Pant", game.PantSprites = Sprites("Pant", 19));
		game.Shoes = Slot("Shoes", game.ShoesSprites = Sprites("Shoes", 15));
		game.bag = Slot("bag", game.bagSprites = Sprites("bag", 14));
		game.necklace = Slot("necklace", game.necklaceSprites = Sprites("necklace", 19));
		game.BackgroundScreen = Slot("BackgroundScreen", game.WeatherBackgroundSprites768 = Sprites("WeatherBackground", 10), false);
		game.Particles = new[] { Hidden("Particles 0"), Hidden("Particles 1"), Hidden("Particles 2") };
		game.GUIObjectsToHide = new[] { new GameObject("DressUpButtons") };
		game.GUIObjects = new[] { new GameObject("DoneButton"), Hidden("FinalButtons") };

		var complete = new GameObject("GameComplete").AddComponent<GameComplete>();
		complete.ShareSheet = new GameObject("ShareSheet");
		complete.screenshotSavingErrorLabel = Hidden("ScreenshotSavingErrorLabel");
		complete.saveButton = new GameObject("SaveButton").AddComponent<UISprite>();
		complete.saveButton.spriteName = "save";
		complete.cam = new GameObject("Camera").AddComponent<Camera>();

		var sound = new GameObject("Soundmanager").AddComponent<Soundmanager>();
		sound.captureSound = sound.gameObject.AddComponent<AudioSource>();
		sound.captureSound.clip = new AudioClip { name = "capture" };

		new GameObject("ResolutionManager").AddComponent<ResolutionManager>().BackGround = new GameObject("BackGround");
	}

	static GameObject Slot(string name, Sprite[] sprites, bool shown = true)
	{
		var slot = new GameObject(name);
		// Shows the first sprite, so an empty array would throw here.
		slot.AddComponent<SpriteRenderer>().sprite = sprites[0];
		slot.SetActive(shown);
		return slot;
	}

	/// <summary>
	/// Sprites("Body", 8) gives sprites named "Body 0" to "Body 7", the names the tests compare
	/// against.
	/// </summary>
	static Sprite[] Sprites(string slot, int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = slot + " " + i }).ToArray();

	static GameObject Hidden(string name)
	{
		var hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}
}
