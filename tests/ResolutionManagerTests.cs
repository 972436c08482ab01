/*
 * Sets the static screen size before loading, so ResolutionManager's Start sees it, then checks
 * that only the background's x scale changes; the size stays set afterwards.
 */
using UnityEngine;
using Xunit;

public class ResolutionManagerTests
{
	[Theory]
	[InlineData(1080, 1920, 0.86445f)]
	[InlineData(768, 1024, 1.13f)]
	[InlineData(800, 1280, 0.9417102f)]
	[InlineData(1000, 1000, 1.017f)]
	public void StartFitsOnlyTheBackgroundsWidthToTheScreen(int width, int height, float xScale)
	{
		Screen.width = width;
		Screen.height = height;
		Scene.Load();

		var scale = Scene.Find("BackGround").transform.localScale;
		Assert.Equal(xScale, scale.x);
		Assert.Equal(1, scale.y);
	}
}
