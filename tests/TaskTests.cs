/*
 * Tests how EnemyCounter drives level progress on levels 3 and 4. EnemyDec clicks count kills down
 * and TaskDec clicks count tasks down. The notification text, task panels, timer and
 * level-complete menu are checked against these counts. The second test sets TaskTotal directly to
 * choose what the last kill triggers.
 */
using UnityEngine;
using Xunit;

public class TaskTests : Play
{
	[Fact]
	public void OnLevelFourTheLastKillAndEachTaskShowTheLevelsNotesUntilTheLevelIsComplete()
	{
		ToLevel(4);
		Do("click EnemyCounter EnemyDec", "click EnemyCounter EnemyDec", "click EnemyCounter EnemyDec", "wait 0.4");
		Assert.Equal("0 / 3", Text("enemies"));
		// Three kills save 300, so each kill is worth 100.
		Assert.Equal(300, PlayerPrefs.GetInt("PLAYER_CASH"));
		Assert.Equal("FIND RPG ROCKET LAUNCHER TO DESTROY ENEMY TANK", Text("notificationText"));
		Assert.False(Shown("timerPanel"));
		Do("click EnemyCounter TaskDec", "wait 1");
		Assert.Equal("FIND ARMY TANK & DESTROY IT WITH ROCKET LAUNCHER WITHIN TIME", Text("notificationText"));
		Assert.True(Shown("task4"));
		Assert.Equal("00:00:59", Text("time"));
		Do("click EnemyCounter TaskDec");
		Assert.True(Shown("levelCompleteMenu"));
		Assert.Equal("Cash Earned 4000", Text("cashEarn"));
		// The 300 from kills plus the 4000 shown as earned gives 4300.
		Assert.Equal(4300, GAME_ENGINE.PLAYER_CASH);
	}

	[Fact]
	public void OnLevelThreeTheLastKillRevealsTheTaskWithOneTaskAndCompletesWithNone()
	{
		ToLevel(3);
		var enemies = Find<EnemyCounter>("EnemyCounter");
		// With one task left, the last kill opens task3 instead of completing the level.
		enemies.TaskTotal = 1;
		Do("click EnemyCounter EnemyDec", "click EnemyCounter EnemyDec", "click EnemyCounter EnemyDec", "wait 0.1");
		Assert.True(Shown("task3"));
		Assert.Equal("Follow the Raddar To Get Exact Location of Hastage!", Text("notificationText"));
		Assert.Equal("00:00:29", Text("time"));
		Assert.False(Shown("levelCompleteMenu"));
		// With no tasks left, the next kill completes the level.
		enemies.TaskTotal = 0;
		Do("click EnemyCounter EnemyDec");
		Assert.True(Shown("levelCompleteMenu"));
	}
}
