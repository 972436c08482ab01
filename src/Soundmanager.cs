using UnityEngine;

/// <summary>
/// Plays the game's sounds. GameComplete finds it on the object named "Soundmanager".
/// </summary>
public class Soundmanager : MonoBehaviour {

	public AudioSource captureSound;

	public void PlayCaptureSound () {
		captureSound.Play ();
	}
}
