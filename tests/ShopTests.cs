using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	[Fact]
	public void BuysAnItemOnlyWhenTheCoinsSuffice()
	{
		PlayerPrefs.SetFloat("money", 3000);
		new GameObject("Shop").AddComponent<Shop>();
		Frames(1);
		Tap("buy", 1);
		Assert.Equal(2000, Pref("money"));
		Assert.Equal(1, Pref("add1health"));
		Tap("buy", 5);
		Assert.Equal(2000, Pref("money"));
		Assert.Equal(0, Pref("Repair"));
	}
}
