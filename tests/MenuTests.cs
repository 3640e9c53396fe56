/*
 * Checks the start menu and what it carries: coins, links, the exit panel, the music player that
 * outlives scene loads, the rate-us stars, the turning promo banner, and the saved difficulty and
 * mode. Links are checked through "Open URL" lines in the captured console text, and reachability
 * is set directly on Application before the banner's download button is pressed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void TheMenuShowsCoinsOpensLinksSavesTheNamePlaysAndAsksBeforeQuitting()
	{
		PlayerPrefs.SetInt("PLAYER_CASH", 700);
		ToMenu();
		Assert.Equal("700", Text("coins"));
		// The click's extra argument is the link; rateUs is expected to append the app's package
		// id to it.
		Do("click menu more https://example.com/games", "click menu rateUs https://example.com/app?id=", "click menu getUserName");
		Assert.Contains("Open URL https://example.com/games", Output);
		Assert.Contains("Open URL https://example.com/app?id=com.example.truckgame", Output);
		Assert.Contains(PlayerPrefs.All, pref => pref.Key == "playerName");
		Do("click menu gotoLevel vehicleSelection");
		Assert.True(Shown("menuLoading"));
		Do("click menu exit");
		Assert.True(Shown("exitPanel"));
		Do("click menu no");
		Assert.False(Shown("exitPanel"));
		Assert.False(Engine.Quit);
		Do("click menu exit", "click menu yes");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void OneMusicPlayerLastsThroughTheMenusAndEndsAtLoading()
	{
		ToMenu();
		var music = MusicManager.instance;
		BackToMenu();
		Assert.Equal("startMenu", Scene);
		Assert.Same(music, MusicManager.instance);
		Assert.Single(Engine.Objects, o => o.name == "music");
		Do("click menu gotoLevel vehicleSelection", "wait 1.2", "click play playGame", "wait 0.2");
		// Compared with == rather than Assert.Same, so the stub's rule that a destroyed object
		// equals null applies: the player survives to the level select and is destroyed once a
		// level starts.
		Assert.True(MusicManager.instance == music);
		Do("click level1 startLevel 0", "wait 0.1");
		Assert.True(MusicManager.instance == null);
	}

	[Fact]
	public void RateUsLightsTheStarsAndOpensTheStoreOnlyAtTheLimit()
	{
		ToMenu();
		Do("click rateUs ok");
		Assert.True(Shown("rateUs"));
		Do("click rateUs rateUs 2");
		// Rating 2 is expected to light three of the five stars and leave two black.
		var stars = Find<rateUsManager>("rateUs").btns.Select(star => star.image.sprite.name);
		Assert.Equal(new[] { "yellowStar", "yellowStar", "yellowStar", "blackStar", "blackStar" }, stars);
		Do("click rateUs ok");
		Assert.False(Shown("rateUs"));
		BackToMenu();
		Do("click rateUs remindMeLater");
		Assert.False(Shown("rateUs"));
		Assert.DoesNotContain("Open URL", Output);
		BackToMenu();
		// Only this rating of 4 opens the store and saves rate as 1; the rating of 2 and
		// remindMeLater open nothing.
		Do("click rateUs rateUs 4", "click rateUs ok");
		Assert.Contains("Open URL https://play.google.com/store/apps/details?id=com.example.truckgame", Output);
		Assert.Equal(1, PlayerPrefs.GetInt("rate"));
		Assert.False(Shown("rateUs"));
	}

	[Fact]
	public void TheBannerTurnsEveryFiveSecondsAndItsDownloadNeedsTheNetwork()
	{
		ToMenu();
		var banner = Find<Image>("banner");
		Assert.Equal("promo1", banner.sprite.name);
		// The sprites go promo1, then promo2 at 5 s, promo4 at 15 s and promo1 again at 20 s, so
		// four promos turn every five seconds.
		Do("wait 5");
		Assert.Equal("promo2", banner.sprite.name);
		Do("wait 10");
		Assert.Equal("promo4", banner.sprite.name);
		Do("wait 5");
		Assert.Equal("promo1", banner.sprite.name);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Do("click banner DownloadBtnClick");
		Assert.Contains("Open URL https://play.google.com/store/apps/details?id=com.example.game1", Output);
		Application.internetReachability = NetworkReachability.NotReachable;
		var unsufficient = Find<UnsufficienctAmountPanel>("unsufficientAmount").panel;
		// The panel is shown first to check that closing the no-network panel also hides it and
		// puts timeScale back to 1.
		unsufficient.SetActive(true);
		Do("click banner DownloadBtnClick");
		Assert.True(Shown("noNetworkPanel"));
		Assert.Equal(0, Time.timeScale);
		Do("click noNetworkPanel CloseNonetworkPanel");
		Assert.False(Shown("noNetworkPanel"));
		Assert.False(unsufficient.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void InRandomModeTheBannerIsPickedOnce()
	{
		Do("wait 4.04");
		// Once RandomMode is on, the picked sprite must be one of AllAdsTextures and must be the
		// same instance 10 s later, past two five-second turns.
		Find<GameAds>("banner").RandomMode = true;
		Do("wait 0.1");
		var picked = Find<Image>("banner").sprite;
		Assert.Contains(picked, Find<GameAds>("banner").AllAdsTextures);
		Do("wait 10");
		Assert.Same(picked, Find<Image>("banner").sprite);
	}

	[Fact]
	public void TheChosenDifficultyAndGameModeAreSaved()
	{
		ToMenu();
		// The argument of GameDifficulty is saved as Difficulty; TeamGameMode saves GameMode 1 and
		// AloneGameMode saves 0.
		Do("click difficulty GameDifficulty 2", "click gameMode TeamGameMode");
		Assert.Equal(2, PlayerPrefs.GetInt("Difficulty"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));
		Do("click gameMode AloneGameMode");
		Assert.Equal(0, PlayerPrefs.GetInt("GameMode"));
	}
}
