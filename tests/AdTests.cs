/*
 * Checks the ad manager held in GAME_ENGINE.Ads: that one instance lives through scene loads,
 * which provider each show call falls to as Advertisement.isInitialized is switched, and that
 * rewarded videos pay 1000 cash each. LastAd is the last captured console line containing " showed
 * ", so each assertion on it looks only at the most recent ad.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : Play
{
	[Fact]
	public void OneAdManagerLivesThroughEverySceneAndShowsItsBannerOnceLoaded()
	{
		var ads = GAME_ENGINE.Ads;
		Do("wait 2.1");
		Assert.Contains("Audience Network showed banner", Output);
		Assert.True(Advertisement.isInitialized);
		ToLevel(1);
		Assert.Same(ads, GAME_ENGINE.Ads);
		// Assert.Single counts every object holding a GAME_ENGINE component, so a second copy made
		// by loading a scene fails here even when the reference above matched.
		Assert.Single(Engine.Objects, o => o.GetComponent<GAME_ENGINE>() != null);
		Do("click GameManager pauseGame");
		Assert.Contains("Audience Network showed interstitial", LastAd);
	}

	[Fact]
	public void TheFacebookChainTriesAudienceNetworkThenUnityThenChartboostAndTheUnityChainUnityFirst()
	{
		ToMenu();
		var ads = GAME_ENGINE.Ads;
		ads.showAdsFacebook();
		Assert.Contains("Audience Network showed interstitial", LastAd);
		ads.showAdsFacebook();
		Assert.Contains("Unity Ads", LastAd);
		Advertisement.isInitialized = false;
		ads.showAdsFacebook();
		Assert.Contains("Chartboost", LastAd);
		// The first ad closes after the next has loaded, and the next still shows.
		Do("wait 1.1");
		ads.showAdsUnity();
		Assert.Contains("Audience Network showed interstitial", LastAd);
		Advertisement.isInitialized = true;
		ads.showAdsUnity();
		Assert.Contains("Unity Ads", LastAd);
	}

	[Fact]
	public void WithoutUnityAdsTheRewardedVideoComesFromAudienceNetworkOnceLoaded()
	{
		ToLevels();
		Advertisement.isInitialized = false;
		Do("click levels showRewaredVideoCoins");
		Assert.Contains("Audience Network showed rewarded video", LastAd);
		Assert.Equal(1000, GAME_ENGINE.PLAYER_CASH);
		// Two presses after the wait expect a single payout, 1000 to 2000, plus an "Ad not loaded"
		// line, so the loaded ad is used up until LoadRewardedVideo is clicked.
		Do("wait 1.1", "click levels ShowFBRewardedVideo", "click levels ShowFBRewardedVideo");
		Assert.Equal(2000, GAME_ENGINE.PLAYER_CASH);
		Assert.Contains("Ad not loaded", Output);
		Do("click levels LoadRewardedVideo", "click levels ShowFBRewardedVideo");
		Assert.Equal(3000, PlayerPrefs.GetInt("PLAYER_CASH"));
	}
}
