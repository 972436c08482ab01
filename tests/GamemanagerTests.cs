/*
 * Checks Gamemanager through button presses on a freshly loaded scene: the ad draw in Start, each
 * wardrobe slot cycling through its sprites, the dress against shirt and pant, and OnComplete's
 * final screen. Each check reads the scene's objects, sprite names and the ad count.
 */
using AppAdvisory.Ads;
using UnityEngine;
using Xunit;

public class GamemanagerTests
{
	[Fact]
	public void StartShowsAnInterstitialOnlyWhenItDrawsTwo()
	{
		int shown = 0;
		for (int seed = 0; seed < 12; seed++)
		{
			// The first draw for a seed is taken here to predict Start's outcome, then the
			// generator is reseeded so Start makes that same draw; Range(1, 4) yields 1, 2 or 3.
			Random.InitState(seed);
			bool drawsTwo = Random.Range(1, 4) == 2;
			Random.InitState(seed);
			int before = AdsManager.instance.interstitialsShown;
			Scene.Load();

			Assert.Equal(drawsTwo ? 1 : 0, AdsManager.instance.interstitialsShown - before);
			shown += drawsTwo ? 1 : 0;
		}
		// Twelve seeds must include both a draw that shows an ad and one that does not.
		Assert.InRange(shown, 1, 11);
	}

	// presses: the press that shows [0] again. A slot with a "none" step hides its renderer on the
	// press before.
	[Theory]
	[InlineData("OnChangeHair", "Hair", 20, false)]
	[InlineData("OnChangeBody", "Body", 8, false)]
	[InlineData("OnChangeShoes", "Shoes", 15, false)]
	[InlineData("OnChangeShirt", "Shirt", 20, false)]
	[InlineData("OnChangePant", "Pant", 19, false)]
	[InlineData("OnChangeDress", "Dress", 20, false)]
	[InlineData("OnChangenecklace", "necklace", 20, true)]
	[InlineData("OnChangeBag", "bag", 15, true)]
	[InlineData("OnChangeWeather", "Window_Weather", 6, false)]
	public void EachPressStepsTheSlotAndTheCycleStartsAgainAfterTheLast(string button, string slot, int presses, bool hasNoneStep)
	{
		Scene.Load();
		var renderer = Scene.Find(slot).GetComponent<SpriteRenderer>();
		// Runs one press past the wrap. For Hair, with 20 sprites, press 20 shows "Hair 0" and
		// press 21 shows "Hair 1". For necklace, with 19 sprites and 20 presses, press 19 hides
		// the renderer and press 20 shows "necklace 0".
		for (int press = 1; press <= presses + 1; press++)
		{
			Program.Press(button);

			Assert.True(Scene.Find(slot).activeSelf);
			Assert.Equal(!(hasNoneStep && press == presses - 1), renderer.enabled);
			if (renderer.enabled)
				Assert.Equal(slot + " " + press % presses, renderer.sprite.name);
		}
	}

	[Fact]
	public void ShirtAndPantReplaceTheDressAndTheDressReplacesThem()
	{
		Scene.Load();
		// Alternates the dress with shirt and pant; after each step exactly one of the two outfits
		// is shown.
		foreach (var (button, dress) in new[] { ("OnChangeDress", true), ("OnChangeShirt", false), ("OnChangeDress", true), ("OnChangePant", false) })
		{
			Program.Press(button);

			Assert.Equal(dress, Scene.Find("Dress").activeSelf);
			Assert.Equal(!dress, Scene.Find("Shirt").activeSelf);
			Assert.Equal(!dress, Scene.Find("Pant").activeSelf);
		}
	}

	// Never pressed, the weather step is 1; the 5th press shows the last window sprite and resets
	// the counter, so OnComplete puts the window back on [0].
	[Theory]
	[InlineData(0, 0)]
	[InlineData(5, 5)]
	public void OnCompleteShowsTheLookOnTheWeathersBackground(int weatherPresses, int background)
	{
		Scene.Load();
		for (int press = 0; press < weatherPresses; press++)
			Program.Press("OnChangeWeather");
		// OnComplete must show exactly one more interstitial than had been shown before it.
		int ads = AdsManager.instance.interstitialsShown;

		Program.Press("OnComplete");

		Assert.Equal(ads + 1, AdsManager.instance.interstitialsShown);
		Assert.Equal("Window_Weather 0", Scene.SpriteOf("Window_Weather"));
		var position = Scene.Find("Gamemanager").transform.localPosition;
		Assert.Equal(-318.4762f, position.x);
		Assert.Equal(-50, position.y);
		Assert.False(Scene.Find("DressUpButtons").activeSelf);
		Assert.False(Scene.Find("DoneButton").activeSelf);
		Assert.True(Scene.Find("FinalButtons").activeSelf);
		Assert.True(Scene.Find("BackgroundScreen").activeSelf);
		Assert.Equal("WeatherBackground " + background, Scene.SpriteOf("BackgroundScreen"));
		Assert.True(Scene.Find("Particles 2").activeSelf);
	}
}
