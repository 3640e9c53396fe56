/*
 * Checks level 1's HUD pieces after the constructor has run ToLevel(1) for each test: the gear
 * buttons, the cycling guide arrows, the screen fader and a panel that hides itself.
 */
using UnityEngine.UI;
using Xunit;

public class HudTests : Play
{
	public HudTests() => ToLevel(1);

	[Fact]
	public void GearsMoveTheSliderAndSwapTheImages()
	{
		Do("click gear gearDown");
		Assert.Equal(1, Find<Scrollbar>("gearSlider").value);
		Assert.True(Shown("gearReverse"));
		Assert.False(Shown("gearDrive"));
		Do("click gear gearUp");
		Assert.Equal(0, Find<Scrollbar>("gearSlider").value);
		Assert.True(Shown("gearDrive"));
		Assert.False(Shown("gearReverse"));
	}

	[Fact]
	public void GuideArrowsLightOneSetAfterAnother()
	{
		// The samples at 0 s, 0.75 s, 1.75 s and 2.75 s expect sets 1, 2, 3 and then 1 again, each
		// shown alone.
		Assert.True(Shown("arrowSet1"));
		Do("wait 0.75");
		Assert.True(Shown("arrowSet2"));
		Assert.False(Shown("arrowSet1"));
		Do("wait 1");
		Assert.True(Shown("arrowSet3"));
		Do("wait 1");
		Assert.True(Shown("arrowSet1"));
		Assert.False(Shown("arrowSet3"));
	}

	[Fact]
	public void TheScreenFadesInAndOut()
	{
		var image = Find<Image>("fadeImage");
		// Half a second into a one-second fade in, the alpha is expected between 0.4 and 0.6, and
		// the image is disabled once the fade ends.
		Do("click fader FadeIn 1", "wait 0.5");
		Assert.InRange(image.color.a, 0.4f, 0.6f);
		Do("wait 0.6");
		Assert.False(image.enabled);
		Do("click fader FadeOut 1");
		Assert.True(image.enabled);
		Assert.InRange(image.color.a, 0, 0.1f);
		Do("wait 1.1");
		Assert.Equal(1, image.color.a);
	}

	[Fact]
	public void APanelHidesItself()
	{
		Do("click hint hideMe");
		Assert.False(Shown("hint"));
	}
}
