/*
 * Stretches a background object horizontally to suit the screen shape. Start reduces the screen
 * size to a width:height ratio string, then sets the x scale for each listed ratio and keeps the
 * current y and z scale. Any ratio not listed gets the same x scale as "2:3".
 */
using System.Collections.Generic;
using UnityEngine;

public class ResolutionManager : MonoBehaviour {
	public GameObject BackGround;
	static Dictionary<string, int> cn;
	// Use this for initialization
	void Start () {
		// Width comes first, so a 1080 x 1920 portrait screen gives "9:16" and scale 0.86445,
		// while the same screen in landscape gives "16:9" and takes the default.
		string aspectratio = GetAspectRatio(Screen.width, Screen.height);
		Debug.Log("Aspect ratio : "+aspectratio);
		// Labels are matched as exact reduced strings, so a one-pixel change can alter the label:
		// 1080 x 1921 reduces to "1080:1921" and takes the default.
		switch (aspectratio) {
		case "2:3":
			BackGround.transform.localScale = new Vector3 (1.017f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "569:854":
			BackGround.transform.localScale = new Vector3 (1.017f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "641:854":
			BackGround.transform.localScale = new Vector3 (1.13f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "3:4":
			BackGround.transform.localScale = new Vector3 (1.13f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "479:852":
			BackGround.transform.localScale = new Vector3 (0.7348351f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "9:16":
			BackGround.transform.localScale = new Vector3 (0.86445f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "240:427":
			BackGround.transform.localScale = new Vector3 (0.86445f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "40:71":
			BackGround.transform.localScale = new Vector3 (0.7348351f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "3:5":
			BackGround.transform.localScale = new Vector3 (0.9076725f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "267:427":
			BackGround.transform.localScale = new Vector3 (0.9417102f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "5:8":
			BackGround.transform.localScale = new Vector3 (0.9417102f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "499:852":
			BackGround.transform.localScale = new Vector3 (0.9f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "533:852":
			BackGround.transform.localScale = new Vector3 (0.85f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		default:
			BackGround.transform.localScale = new Vector3 (1.017f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		}
	}

	/// <summary>
	/// Divides both sides by their greatest common divisor; for 768 x 1024 the divisor is 256,
	/// which gives "3:4" and scale 1.13.
	/// </summary>
	string GetAspectRatio(int a, int b)
	{
		int gcd = GetGreatestDivider(a, b);
		return (a / gcd) + ":" + (b / gcd);
	}

	/// <summary>
	/// Uses Euclid's algorithm. For 1080 and 1920 the first pass swaps the pair because a is
	/// smaller, the remainders run 1080, 840, 240, 120, 0, and the result is 120.
	/// </summary>
	int GetGreatestDivider(int a, int b)
	{
		while (b != 0)
		{
			int remainder = a % b;
			a = b;
			b = remainder;
		}
		return a;
	}

}
