using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ResolutionManagerTests
{
	[Theory]
	[InlineData(1080, 1920, 0.86445f)]
	[InlineData(768, 1024, 1.13f)]
	[InlineData(1000, 1000, 1.017f)]
	public void StartFitsOnlyTheBackgroundsWidthToTheScreen(int width, int height, float xScale)
	{
		Screen.width = width;
		Screen.height = height;
		GameObject background = null;
		Engine.levels[0] = () => new GameObject("ResolutionManager").AddComponent<ResolutionManager>().BackGround = background = new GameObject("BackGround");
		Application.LoadLevel(0);

		Assert.Equal(xScale, background.transform.localScale.x);
		Assert.Equal(1, background.transform.localScale.y);
	}
}
