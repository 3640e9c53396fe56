/*
 * Checks scene timing: the splash holds through 3.9 seconds and gives way to the menu by 4.1, and
 * the loading screen fills its bar and changes its text before gameplay opens.
 */
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void SplashOpensTheMenuAfterFourSeconds()
	{
		Assert.Equal("splash", Scene);
		Do("wait 3.9");
		Assert.Equal("splash", Scene);
		Do("wait 0.2");
		Assert.Equal("startMenu", Scene);
	}

	[Fact]
	public void LoadingFillsTheBarThenSaysBeReadyAndOpensTheLevel()
	{
		ToLevels();
		Do("click level1 startLevel 0", "wait 0.5");
		Assert.Equal("loading", Scene);
		// Half a second in, the bar is expected to be between 30 and 50 percent full.
		Assert.InRange(Find<UnityEngine.UI.Image>("loadingScreenBar").fillAmount, 0.3f, 0.5f);
		Assert.Equal("Loading...", Text("loadingScreenText"));
		Do("wait 0.4");
		Assert.Equal("BE READY", Text("loadingScreenText"));
		Do("wait 0.1");
		Assert.Equal("gamePlay", Scene);
		Assert.DoesNotContain("Exception", Output);
	}
}
