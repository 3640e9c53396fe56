/*
 * Checks the level select screen, which reads the PLAYER_CASH and levelThree prefs set before
 * ToLevels builds it. It also checks the scroll buttons, the back buttons and unlockLevel, which
 * opens a button and hides its lock.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : Play
{
	[Fact]
	public void TheLevelSelectOpensSavedLevelsShowsCoinsScrollsAndGoesBack()
	{
		PlayerPrefs.SetInt("levelThree", 1);
		PlayerPrefs.SetInt("PLAYER_CASH", 450);
		ToLevels();
		Assert.True(Find<Button>("level3").interactable);
		Assert.False(Shown("lock3"));
		Assert.False(Find<Button>("level2").interactable);
		Assert.True(Shown("lock2"));
		Assert.Equal("450", Text("coins"));
		var scroll = Find<Scrollbar>("levelScroll");
		Do("click levels moveLeft");
		Assert.Equal(0.01f, scroll.value, 3);
		// Two moveRight clicks from 0.01 expect exactly 0; the Scrollbar stub clamps its value to
		// the range 0 to 1.
		Do("click levels moveRight", "click levels moveRight");
		Assert.Equal(0, scroll.value);
		Do("click levels backToShop", "wait 1.2");
		Assert.Equal("vehicleSelection", Scene);
		Do("click play playGame", "wait 0.1", "click levels backToMain", "wait 0.1");
		Assert.Equal("startMenu", Scene);
	}

	[Fact]
	public void UnlockingALevelOpensItsButtonAndTakesOffItsLock()
	{
		ToLevels();
		Assert.False(Find<Button>("level5").interactable);
		Do("click level5 startLevel 4");
		Assert.Contains("level5 is not interactable", Output);
		// unlockLevel 3 opens level5 and leaves lock6 shown, the same n - 2 argument that ToLevel
		// uses for level n.
		Do("click levels unlockLevel 3", "wait 0.5");
		Assert.True(Find<Button>("level5").interactable);
		Assert.False(Shown("lock5"));
		Assert.True(Shown("lock6"));
	}
}
