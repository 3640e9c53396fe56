using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void ARewardVideoWatchedInTheShopAddsAThousandToTheCashShown()
	{
		ToShop();
		Assert.Equal("0", Text("cash"));
		Do("click shop showRewaredVideo", "wait 0.4");
		Assert.Equal("1000", Text("cash"));
	}
}
