using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	[Fact]
	public void BuysAnItemOnlyWhenTheCoinsSuffice()
	{
		PlayerPrefs.SetFloat("money", 3000);
		Run("load Shop", "frames 1", "tap buy");
		Assert.Equal(2000, Pref("money"));
		Assert.Equal(1, Pref("add1health"));
		Run("tap buy 5");
		Assert.Equal(2000, Pref("money"));
		Assert.Equal(0, Pref("Repair"));
	}
}
