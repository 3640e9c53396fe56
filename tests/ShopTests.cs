/*
 * Tests of reward videos and the truck shop, driven by scripted steps. Each test reaches a screen,
 * runs click and wait steps through Do, then checks shown texts, visibility, saved PlayerPrefs and
 * static fields. Cash carries across the menu, shop and level select, so rewards earned on one
 * screen still count on the next.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void ARewardVideoWatchedToTheEndAddsAThousandInTheMenuTheShopAndTheLevelSelect()
	{
		ToMenu();
		// The 0.4 second wait lets the reward land before the label is read; at 1000 a reward the
		// tally runs 1000, 2000, 3000.
		Do("click menu showRewardVideo", "wait 0.4");
		Assert.Equal("1000", Text("coins"));
		Do("click menu gotoLevel vehicleSelection", "wait 1.2");
		Assert.Equal("1000", Text("cash"));
		Do("click shop showRewaredVideo", "wait 0.4");
		Assert.Equal("2000", Text("cash"));
		Do("click play playGame", "wait 0.1", "click levels showRewaredVideo", "wait 0.4");
		Assert.Equal("3000", Text("coins"));
	}

	[Fact]
	public void TheShopBrowsesAroundTheTrucksAndSellsOnlyWithEnoughCash()
	{
		ToShop();
		Assert.Equal("vehicleSelection", Scene);
		Assert.Equal("Hauler", Text("truckName"));
		Assert.True(Shown("play"));
		Assert.False(Shown("buy"));
		Do("click shop moveLeft");
		Assert.Equal("Goliath", Text("truckName"));
		Assert.Equal("15000", Text("price"));
		// The slider value is compared to three decimal places.
		Assert.Equal(0.88f, Find<Slider>("speed").value, 3);
		Assert.True(Shown("buy"));
		Assert.True(Shown("Goliath"));
		Assert.False(Shown("Hauler"));
		Do("click shop moveRight", "click shop moveRight");
		Assert.Equal("Roadster", Text("truckName"));
		Do("click buy buyVehicle");
		Assert.True(Shown("outOfCash"));
		Assert.False(Shown("truckHolder"));
		// Two rewards give 2000, which the later checks expect to cover the Roadster exactly,
		// leaving cash at 0.
		Do("click shop backToSelection", "click shop showRewaredVideo", "click shop showRewaredVideo", "click buy buyVehicle");
		Assert.True(Shown("truckHolder"));
		Assert.Equal(0, GAME_ENGINE.PLAYER_CASH);
		Assert.Equal(0, PlayerPrefs.GetInt("PLAYER_CASH"));
		// Ownership is saved as 1 under the truck's name.
		Assert.Equal(1, PlayerPrefs.GetInt("Roadster"));
		Assert.True(Shown("play"));
		Do("click play playGame", "wait 0.1");
		// The Roadster bought above is selected as index 1.
		Assert.Equal(1, TruckSwitchManager.SELECTED_TRUCK);
		Assert.Equal("levelSelection", Scene);
	}

	[Fact]
	public void TheTruckIsPaintedWithTheSavedTexture()
	{
		ToMenu();
		// A saved index of 2 is expected to paint the Hauler with the texture named paint3.
		PlayerPrefs.SetInt("SlectedWeaponIndex", 2);
		Do("click menu gotoLevel vehicleSelection", "wait 1.2");
		Assert.Equal("paint3", Find<MeshRenderer>("Hauler").material.mainTexture.name);
	}
}
