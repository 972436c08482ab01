/*
 * Runs a dress-up scene in which each OnChange method moves one private counter forward and puts
 * the matching sprite from one array onto one object's SpriteRenderer. Each counter wraps back to
 * 0 at a fixed case. OnChangeShirt and OnChangePant turn shirt and pants on and the dress off, and
 * OnChangeDress does the reverse, so after any of these calls only one of the two outfit styles is
 * active. OnChangeWeather also copies its step into weatherval, which OnComplete later reads to
 * choose the final background and whether to turn on a particle object. OnComplete shows an
 * interstitial ad, moves this object, swaps the visible GUI sets and shows the background screen,
 * and Start may show an ad when the scene starts.
 */
using UnityEngine;
using AppAdvisory.Ads;
public class Gamemanager : MonoBehaviour {


	/// <summary>
	/// The OnChange methods and OnComplete change these objects; each must carry a SpriteRenderer,
	/// because every method fetches one with GetComponent on each call.
	/// </summary>
	public GameObject Window_Weather, Body, Hair, Dress, Shirt, Pant, Shoes, bag, necklace;

	/// <summary>
	/// Sprite lists in step order, where counter value n shows element n-1. Each array needs at
	/// least as many entries as the highest case its method reads: 20 for hair, shirt and dress, 19
	/// for pants and necklace, 15 for shoes, 14 for bag, 8 for body and 6 for the window.
	/// OnComplete indexes WeatherBackgroundSprites768 by weatherval.
	/// </summary>
	public Sprite[] BodySprites, HairSprites, DressSprites,ShirtSprites, PantSprites, ShoesSprites, bagSprites, necklaceSprites, Window_WeatherSprites, WeatherBackgroundSprites768;
	
	/// <summary>
	/// Only element 2 is used, and OnComplete turns it on for weather steps 1 to 6.
	/// </summary>
	public GameObject[] Particles;

	public GameObject BackgroundScreen;

	/// <summary>
	/// OnComplete deactivates every object in this array when dressing ends.
	/// </summary>
	public GameObject[] GUIObjectsToHide;
	/// <summary>
	/// OnComplete activates every object in this array, then switches element 0 off again, so the
	/// array must hold at least one element.
	/// </summary>
	public GameObject[] GUIObjects;

	/// <summary>
	/// Every counter starts at 1 and is incremented before use. The first press therefore shows
	/// index 1, and index 0 only appears after a wrap. weatherval holds the weather step that
	/// OnComplete reads.
	/// </summary>
	private int HairCount = 1, BodyCount = 1,necklaceCount=1, ShirtCount = 1,PantCount = 1,ShoeCount = 1, DressCount = 1,WeatherCount = 1, weatherval = 1, BagCount = 1;

	// Use this for initialization
	void Start () {

		// Random.Range with int arguments excludes the upper bound, so value is 1, 2 or 3, and the
		// interstitial shows on about one start in three.
		int value = UnityEngine.Random.Range (1,4);
		if (value == 2) {
			Debug.Log ("ShowAds");
			AdsManager.instance.ShowInterstitial ();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Moves to the next hair sprite. Trace: HairCount 1 becomes 2 and shows HairSprites[1]. At 20
	/// it shows [19] and resets to 0, so the next call raises it to 1 and shows [0], and from then
	/// on the cycle covers all twenty sprites.
	/// </summary>
	void OnChangeHair(){

		// Hair is activated on every call, so the first change shows it even if it started hidden.
		Hair.SetActive (true);
		// The counter grows only while it is at most the array length. With twenty or more sprites
		// this test always passes, because case 20 resets the counter before it can reach 21.
		if (HairCount <= HairSprites.Length) {
			HairCount = HairCount + 1;
		}
		switch (HairCount) {
		
		case 1:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [0];
			break;
		case 2:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [1];
			break;
		case 3:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [2];
			break;
		case 4:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [3];
			break;
		case 5:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [4];
			break;
		case 6:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [5];
			break;
		case 7:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [6];
			break;
		case 8:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [7];
			break;
		case 9:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [8];
			break;
		case 10:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [9];
			break;
		case 11:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [10];
			break;
		case 12:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [11];
			break;
		case 13:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [12];
			break;
		case 14:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [13];
			break;
		case 15:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [14];
			break;
		case 16:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [15];
			break;
		case 17:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [16];
			break;
		case 18:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [17];
			break;
		case 19:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [18];
			break;
		case 20:
			// The reset comes before the assignment, so this call still shows the last sprite and
			// the next call begins again at index 0.
			HairCount = 0;
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [19];
			break;
			
		// Any counter outside 1 to 20 falls back to the first sprite.
		default:
			Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [0];
			break;
		}
	}


	/// <summary>
	/// Uses the same stepping as hair on an eight-step cycle: counts 2 to 8 show BodySprites[1] to
	/// [7], 8 resets to 0, and the next call shows [0]. Unlike hair, the body object is not
	/// activated here.
	/// </summary>
	void OnChangeBody(){
		if (BodyCount <= BodySprites.Length) {
			BodyCount = BodyCount + 1;
		}
		switch (BodyCount) {
	
		case 1:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [0];
			break;
		case 2:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [1];
			break;
		case 3:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [2];
			break;
		case 4:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [3];
			break;
		case 5:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [4];
			break;
		case 6:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [5];
			break;
		case 7:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [6];
			break;
		case 8:
			BodyCount = 0;
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [7];
			break;
			
		default:
			Body.GetComponent<SpriteRenderer> ().sprite = BodySprites [0];
			break;
		}
	}
	
	/// <summary>
	/// Cycles through nineteen sprites plus an empty step. At count 20 the renderer is disabled
	/// instead of given a sprite, and the counter returns to 0.
	/// </summary>
	void OnChangenecklace(){
		if (necklaceCount <= necklaceSprites.Length) {
			necklaceCount = necklaceCount + 1;
		}

		// The renderer is enabled before the switch, so the call after the empty step (count 0
		// raised to 1) shows necklaceSprites[0] again.
		necklace.GetComponent<SpriteRenderer> ().enabled = true;
		switch (necklaceCount) {
		
		case 1:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [0];
			break;
		case 2:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [1];
			break;
		case 3:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [2];
			break;
		case 4:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [3];
			break;
		case 5:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [4];
			break;
		case 6:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [5];
			break;
		case 7:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [6];
			break;
		case 8:
			necklace.GetComponent<SpriteRenderer> ().sprite =necklaceSprites [7];
			break;
		case 9:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [8];
			break;
		case 10:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [9];
			break;
		case 11:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [10];
			break;
		case 12:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [11];
			break;
		case 13:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [12];
			break;
		case 14:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [13];
			break;
		case 15:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [14];
			break;
		case 16:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [15];
			break;
		case 17:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [16];
			break;
		case 18:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [17];
			break;
		case 19:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [18];
			break;
		case 20:
			// Only the renderer is turned off; the object stays active and keeps its last sprite.
			necklaceCount = 0;
			necklace.GetComponent<SpriteRenderer> ().enabled = false;
			break;
			
		default:
			necklace.GetComponent<SpriteRenderer> ().sprite = necklaceSprites [0];
			break;
		}
	}

	/// <summary>
	/// Switches to the shirt-and-pants outfit by hiding the dress, then steps the shirt sprite on a
	/// twenty-step cycle that ends at ShirtSprites[19].
	/// </summary>
	void OnChangeShirt(){
		Dress.SetActive (false);
		// Pants are activated as well, so choosing a shirt also brings back the last pants sprite.
		Pant.SetActive (true);
		Shirt.SetActive (true);

		if (ShirtCount <= ShirtSprites.Length) {
			ShirtCount = ShirtCount + 1;
		}
		switch (ShirtCount) {
		
		case 1:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [0];
			break;
		case 2:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [1];
			break;
		case 3:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [2];
			break;
		case 4:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [3];
			break;
		case 5:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [4];
			break;
		case 6:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [5];
			break;
		case 7:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [6];
			break;
		case 8:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [7];
			break;
		case 9:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [8];
			break;
		case 10:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [9];
			break;
		case 11:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [10];
			break;
		case 12:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [11];
			break;
		case 13:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [12];
			break;
		case 14:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [13];
			break;
		case 15:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [14];
			break;
		case 16:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [15];
			break;
		case 17:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [16];
			break;
		case 18:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [17];
			break;
		case 19:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [18];
			break;
		case 20:
			// After the wrap, the next call raises the count to 1 and shows ShirtSprites[0].
			ShirtCount = 0;
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [19];
			break;
			
		default:
			Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [0];
			break;
		}
	}

	/// <summary>
	/// Makes the same outfit switch as OnChangeShirt. The pants cycle has nineteen steps and wraps
	/// at count 19 after showing PantSprites[18].
	/// </summary>
	void OnChangePant(){
		Dress.SetActive (false);
		Pant.SetActive (true);
		Shirt.SetActive (true);

		if (PantCount <= PantSprites.Length) {
			PantCount = PantCount + 1;
		}
		switch (PantCount) {
		case 1:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [0];
			break;
		case 2:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [1];
			break;
		case 3:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [2];
			break;
		case 4:
			Pant.GetComponent<SpriteRenderer> ().sprite =PantSprites [3];
			break;
		case 5:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [4];
			break;
		case 6:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [5];
			break;
		case 7:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [6];
			break;
		case 8:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [7];
			break;
		case 9:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [8];
			break;
		case 10:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [9];
			break;
		case 11:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [10];
			break;
		case 12:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [11];
			break;
		case 13:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [12];
			break;
		case 14:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [13];
			break;
		case 15:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [14];
			break;
		case 16:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [15];
			break;
		case 17:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [16];
			break;
		case 18:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [17];
			break;
		case 19:
			PantCount = 0;
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [18];
			break;
			
		default:
			Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [0];
			break;
		}
	}

	/// <summary>
	/// Fifteen-step cycle: counts 2 to 15 show ShoesSprites[1] to [14], then the counter resets to
	/// 0 so the next call shows [0]. The shoes object is never activated or hidden here.
	/// </summary>
	void OnChangeShoes(){
		if (ShoeCount <= ShoesSprites.Length) {
			ShoeCount = ShoeCount + 1;
		}
		switch (ShoeCount) {
		
		case 1:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [0];
			break;
		case 2:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [1];
			break;
		case 3:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [2];
			break;
		case 4:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [3];
			break;
		case 5:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [4];
			break;
		case 6:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [5];
			break;
		case 7:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [6];
			break;
		case 8:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [7];
			break;
		case 9:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [8];
			break;
		case 10:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [9];
			break;
		case 11:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [10];
			break;
		case 12:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [11];
			break;
		case 13:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [12];
			break;
		case 14:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [13];
			break;
		case 15:
			ShoeCount = 0;
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [14];
			break;
			
		default:
			Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [0];
			break;
		}
	}

	/// <summary>
	/// Selects the dress outfit and hides shirt and pants, the reverse of OnChangeShirt and
	/// OnChangePant.
	/// </summary>
	void OnChangeDress(){
		Dress.SetActive (true);
		Pant.SetActive (false);
		Shirt.SetActive (false);

		// The dress counter steps on a twenty-step cycle like the shirt, and it keeps its place
		// while the shirt outfit is shown.
		if (DressCount <= DressSprites.Length) {
			DressCount = DressCount + 1;
		}
		switch (DressCount) {
		
		case 1:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [0];
			break;
		case 2:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [1];
			break;
		case 3:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [2];
			break;
		case 4:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [3];
			break;
		case 5:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [4];
			break;
		case 6:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [5];
			break;
		case 7:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [6];
			break;
		case 8:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [7];
			break;
		case 9:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [8];
			break;
		case 10:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [9];
			break;
		case 11:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [10];
			break;
		case 12:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [11];
			break;
		case 13:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [12];
			break;
		case 14:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [13];
			break;
		case 15:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [14];
			break;
		case 16:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [15];
			break;
		case 17:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [16];
			break;
		case 18:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [17];
			break;
		case 19:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [18];
			break;
		case 20:
			// This call shows DressSprites[19], and the next one shows [0].
			DressCount = 0;
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [19];
			break;
			
		default:
			Dress.GetComponent<SpriteRenderer> ().sprite = DressSprites [0];
			break;
		}
	}

	/// <summary>
	/// Steps the window sprite through a six-step cycle and records the step in weatherval for
	/// OnComplete.
	/// </summary>
	void OnChangeWeather (){

		if (WeatherCount <= Window_WeatherSprites.Length) {
			WeatherCount = WeatherCount + 1;
		}
		// The copy happens before the switch, so on the wrapping step weatherval keeps 6 while
		// WeatherCount becomes 0. OnComplete reads both values.
		weatherval = WeatherCount;

		switch (WeatherCount) {
		
		case 1:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [0];
			break;
		case 2:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [1];
			break;
		case 3:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [2];
			break;
		case 4:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [3];
			break;
		case 5:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [4];
			break;
		case 6:
			// Example: from count 5 the call raises it to 6, shows Window_WeatherSprites[5], and
			// leaves WeatherCount at 0 and weatherval at 6.
			WeatherCount = 0;
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [5];
			break;

		default:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [0];
			break;			


		}
	}

	/// <summary>
	/// Cycles through fourteen bag sprites plus an empty step. Count 15 disables the renderer and
	/// resets to 0, and the next call enables it again and shows bagSprites[0].
	/// </summary>
	void OnChangeBag(){
		if (BagCount <= bagSprites.Length) {
			BagCount = BagCount + 1;
		}
		
		// Enabling the renderer before the switch is what undoes the empty step of the previous
		// call.
		bag.GetComponent<SpriteRenderer> ().enabled = true;
		switch (BagCount) {
		
		case 1:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [0];
			break;
		case 2:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [1];
			break;
		case 3:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [2];
			break;
		case 4:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [3];
			break;
		case 5:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [4];
			break;
		case 6:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [5];
			break;
		case 7:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [6];
			break;
		case 8:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [7];
			break;
		case 9:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [8];
			break;
		case 10:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [9];
			break;
		case 11:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [10];
			break;
		case 12:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [11];
			break;
		case 13:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [12];
			break;
		case 14:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [13];
			break;
		case 15:
			BagCount = 0;
			bag.GetComponent<SpriteRenderer> ().enabled = false;
			break;
			
		default:
			bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [0];
			break;
		}
	}

	/// <summary>
	/// Ends the dressing stage. It shows an interstitial on every call, moves this object, swaps
	/// the GUI sets, and then shows the background for the last weather step.
	/// </summary>
	void OnComplete (){

		AdsManager.instance.ShowInterstitial ();

		// WeatherCount is 0 only right after the sixth weather step. In that case the window gets
		// its first sprite, while weatherval still holds 6, so the switch below uses
		// WeatherBackgroundSprites768[5].
		if (WeatherCount == 0) {
			Window_Weather.GetComponent<SpriteRenderer> ().sprite = Window_WeatherSprites [0];		
		}

		// x is set to a fixed value, but y drops by 50 from its current value, so each further
		// call moves the object another 50 units down.
		transform.localPosition = new Vector3 (-318.4762f, transform.localPosition.y - 50, transform.localPosition.z);



		foreach (GameObject obj in GUIObjectsToHide) {
			obj.SetActive(false);
		}
		
		foreach (GameObject obj in GUIObjects) {
			obj.SetActive(true);
		}

		// Element 0 is switched off after the loop has switched every element on, and this order
		// is what leaves it inactive.
		GUIObjects [0].SetActive (false);





		// The background is activated before its sprite is set. The switch maps weatherval n to
		// background n-1, and steps 1 through 6 also enable Particles[2].
		BackgroundScreen.SetActive (true);
		switch (weatherval) {
		case 1:
			Particles [2].SetActive (true);
			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[0];
			break;
		case 2:
			Particles [2].SetActive (true);
			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[1];
			break;
		case 3:
			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[2];
			Particles [2].SetActive (true);
			break;
		case 4:

			Particles [2].SetActive (true);
			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[3];
			break;
		case 5:

			Particles [2].SetActive (true);
			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[4];
			break;
		case 6:

			Particles [2].SetActive (true);
			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[5];
			break;
		case 7:

			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[6];
			break;
		case 8:

			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[7];
			break;
		case 9:

			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[8];
			break;
		case 10:

			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[9];
			break;

		// Any other weatherval gets the first background and leaves the particles as they are.
		default:
			BackgroundScreen.GetComponent<SpriteRenderer> ().sprite = WeatherBackgroundSprites768[0];			
			break;

			
		}

		
	}
}
