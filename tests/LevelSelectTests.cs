using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : Play
{
	[Fact]
	public void UnlockingALevelOpensItsButtonAndTakesOffItsLock()
	{
		ToLevels();
		Assert.False(Find<Button>("level5").interactable);
		Do("click level5 startLevel 4");
		Assert.Contains("level5 is not interactable", Output);
		Do("click levels unlockLevel 3", "wait 0.5");
		Assert.True(Find<Button>("level5").interactable);
		Assert.False(Shown("lock5"));
		Assert.True(Shown("lock6"));
	}
}
