/*
 * Plays whole levels from the shop or the level select and checks what each level sets up, times
 * and pays. Setup mostly goes through Play's helpers, so ToLevel(n) unlocks with n - 2, starts
 * with n - 1 and presses readForGame. The first test instead buys and picks a second truck by
 * hand, to check that only that truck stays.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void OnlyTheChosenTruckStaysAtTheLevelsStartWithItsCameraMapControlsItemsAndCargo()
	{
		ToShop();
		// The test relies on two rewarded videos paying for buyVehicle after moveRight, and on
		// unlockLevel 0 opening level2, so p2 is the truck taken into the level.
		Do("click shop showRewaredVideo", "click shop showRewaredVideo", "click shop moveRight", "click buy buyVehicle", "click play playGame", "wait 0.5");
		Do("click levels unlockLevel 0", "wait 0.5", "click level2 startLevel 1", "wait 1.2");
		Assert.True(Shown("blockOut"));
		Do("click GameManager readForGame", "wait 0.3");
		Assert.False(Shown("blockOut"));
		var truck = GameObject.Find("p2");
		// Comparing with a one-element array asserts that every other Player-tagged object is
		// gone, not merely that p2 is there.
		Assert.Equal(new[] { truck }, Engine.Objects.Where(o => o.CompareTag("Player")));
		Assert.Equal(new Vector3(200, 0, 0), truck.transform.position);
		Assert.Equal(new Vector3(200, 0, -12), GameObject.Find("trailer").transform.position);
		Assert.Same(truck.GetComponent<RCC_CarControllerV3>(), RCC_SceneManager.Instance.activePlayerVehicle);
		Assert.Same(truck.GetComponent<RCC_CarControllerV3>(), Find<RCC_Camera>("carCamera").playerCar);
		Assert.Same(truck.transform, Find<MapCanvasController>("map").playerTransform);
		Assert.True(Shown("destination"));
		Assert.False(Shown("parking"));
		Assert.True(Shown("cargo2"));
		Assert.False(Shown("cargo1"));
		Assert.Same(truck.transform, GameObject.Find("cargo").transform.parent);
		Assert.True(Find<Outline>("buttonsControl").enabled);
		Do("click TruckSwitchManager useStreeingNow");
		Assert.Equal(RCC_Settings.MobileController.SteeringWheel, RCC_Settings.Instance.mobileController);
		// Choosing the steering wheel must move the highlight: the three outlines read false,
		// true, false in the order listed.
		Assert.Equal(new[] { false, true, false }, new[] { "buttonsControl", "steeringControl", "tiltControl" }.Select(o => Find<Outline>(o).enabled));
		Do("click TruckSwitchManager useTiltNow");
		Assert.Equal(RCC_Settings.MobileController.Gyro, RCC_Settings.Instance.mobileController);
		Assert.True(Find<Outline>("tiltControl").enabled);
	}

	[Fact]
	public void TheObjectiveStopsTimeUntilReadyThenTheClockCountsDownToTimesUp()
	{
		ToLevels();
		Do("click level1 startLevel 0", "wait 1.2");
		Assert.Equal("Attach the trailer and park it in the marked spot.", Text("objective"));
		Do("wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("", Text("time"));
		// Before readForGame the clock is stopped and its text is empty; 1.1 s after it, the text
		// reads 00:01:58, and 119 s more reaches "Time's UP", about 120 s in all.
		Do("click GameManager readForGame", "wait 1.1");
		Assert.False(Shown("objectiveMenu"));
		Assert.Equal("00:01:58", Text("time"));
		Do("wait 119");
		Assert.Equal("Time's UP", Text("time"));
		Assert.True(Shown("timesUp"));
		Assert.Contains("Audience Network", LastAd);
	}

	[Fact]
	public void StarsComeFromTheTimeLeft()
	{
		ToLevel(1);
		var timer = Find<TimeManager>("TimeManager");
		// Stars fall from 3 to 2 within the first 60 s of level 1's clock and to 1 within the next
		// 40 s.
		Assert.Equal(3, timer.givingStars());
		Do("wait 60");
		Assert.Equal(2, timer.givingStars());
		Do("wait 40");
		Assert.Equal(1, timer.givingStars());
	}

	[Fact]
	public void PauseStopsTheClockUntilResumeAndRestartOrBackToMainLeaveTheLevel()
	{
		ToLevel(1);
		// Pause must freeze the clock text: two readings a second apart match, and after resume
		// they differ.
		Do("click GameManager pauseGame", "wait 1");
		Assert.True(Shown("pauseMenu"));
		Assert.Contains("Audience Network", LastAd);
		var paused = Text("time");
		Do("wait 1");
		Assert.Equal(paused, Text("time"));
		Do("click GameManager resumeGame", "wait 1.1");
		Assert.False(Shown("pauseMenu"));
		Assert.NotEqual(paused, Text("time"));
		Do("click GameManager restartGame", "wait 1.2");
		Assert.Equal("gamePlay", Scene);
		Assert.True(Shown("objectiveMenu"));
		Do("click GameManager backToMain", "wait 0.1");
		Assert.Equal("startMenu", Scene);
		Assert.Contains("Unity Ads", LastAd);
	}

	[Fact]
	public void ACompletedLevelPaysUnlocksTheNextAndNextOpensIt()
	{
		ToLevel(2);
		Assert.False(Shown("levelCompleteMenu"));
		Do("touch destination OnCollisionEnter p1");
		// Level 2 pays 2000 into PLAYER_CASH and sets levelThree to 1, the same pref the level
		// select reads to open level3.
		Assert.Equal("Cash Earned 2000", Text("cashEarn"));
		Assert.Equal(2000, PlayerPrefs.GetInt("PLAYER_CASH"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelThree"));
		Assert.True(Shown("next"));
		Assert.False(Shown("congratulations"));
		Assert.Contains("Unity Ads", LastAd);
		Do("click GameManager nextLevel", "wait 1.2");
		// currentLevel 2 equals the argument ToLevel would pass to startLevel for level3.
		Assert.Equal(2, PlayerPositionManager.currentLevel);
		Assert.Equal("Follow the radar and reach the checkpoint before time runs out.", Text("objective"));
	}

	[Fact]
	public void TheLastLevelCongratulatesAndPaysItsTotal()
	{
		ToLevel(10);
		Assert.False(Shown("next"));
		// Three EnemyDec and two TaskDec clicks are expected to finish level 10; the expected text
		// has no space before the sum.
		Do("click EnemyCounter EnemyDec", "click EnemyCounter EnemyDec", "click EnemyCounter EnemyDec", "click EnemyCounter TaskDec", "click EnemyCounter TaskDec");
		Assert.True(Shown("congratulations"));
		Assert.Equal("Total Cash12300", Text("cashEarn"));
	}
}
