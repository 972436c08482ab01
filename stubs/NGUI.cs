// Stand-in for NGUI's sprite widget: only the sprite's name, which the save button shows.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
}
