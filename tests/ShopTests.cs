/*
 * Checks the item shop, the ship and skin shops, the equip pages and the shop cameras. Each test
 * taps buttons and compares the saved prefs, on-screen counts, preview textures and loaded scene.
 * Money is set as a pref, so each purchase can be checked as an exact drop, or as no change when
 * the price cannot be paid.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	[Fact]
	public void BuysAnItemOnlyWhenTheCoinsSuffice()
	{
		// The first row costs 1000; with 2000 left, the Repair row (buy 5) cannot be paid, so
		// neither pref changes.
		PlayerPrefs.SetFloat("money", 3000);
		Run("load Shop", "frames 1", "tap buy");
		Assert.Equal(2000, Pref("money"));
		Assert.Equal(1, Pref("add1health"));
		Run("tap buy 5");
		Assert.Equal(2000, Pref("money"));
		Assert.Equal(0, Pref("Repair"));
	}
}

public class ShipShopTests : Game
{
	[Fact]
	public void EachShopRowBuysItsItemAndTheCountsShow()
	{
		// 10800 is exactly the cost of all five rows, so the money ends at 0 and each count label
		// reads *1.
		Set("money", 10800);
		Run("load Shop", "frames 1", "tap buy 1", "tap buy 2", "tap buy 3", "tap buy 4", "tap buy 5");
		Assert.Equal(0, Pref("money"));
		foreach (string item in new[] { "add1health", "add2health", "Shield2", "scorepickup", "Repair" })
			Assert.Equal(1, Pref(item));
		Assert.Equal(new[] { "*1", "*1", "*1", "*1", "*1" }, Texts("text")[^5..]);
		// home and Escape both return to Homescreen.
		Assert.Equal("Homescreen", Tapped("Shop", "home"));
		Run("load Shop", "frames 1", "key Escape");
		Assert.Equal("Homescreen", Scene);
	}

	[Fact]
	public void Ship1SkinsAreBoughtAndEquippedAndThePreviewWearsThem()
	{
		Set("money", 15000);
		// Buying skin 2 for 10000 also equips it, setting Ship1tex to 2, and the preview shows
		// texture12.
		Run("load ShipShop", "frames 1", "tap tex2", "frames 1", "tap buy", "frames 1");
		Assert.Equal((1, 2, 5000), (Pref("Ship1tex2"), Pref("Ship1tex"), Pref("money")));
		Assert.Equal("texture12", Wears("ShipShop"));
		// With 5000 left, skin 3 cannot be bought, yet the preview still shows it.
		Run("tap tex3", "frames 1", "tap buy", "frames 1");
		Assert.Equal((0, 5000), (Pref("Ship1tex3"), Pref("money")));
		Assert.Equal("texture13", Wears("ShipShop"));
		Run("tap tex1", "frames 1", "tap select");
		Assert.Equal((1, 1), (Pref("Ship1tex"), Pref("Ship")));
		Set("money", 20000);
		// After Ship2 is bought on its page, going back and tapping select here keeps Ship at 1.
		Run("tap next", "tap buy", "tap back", "tap select");
		Assert.Equal((1, 1, 1), (Pref("Ship1tex"), Pref("Ship"), Pref("Ship2")));
		// An owned skin is equipped by select without paying again.
		Run("tap tex2", "frames 1", "tap select");
		Assert.Equal(2, Pref("Ship1tex"));
	}

	[Fact]
	public void Ships2And3AreBoughtBeforeTheirSkins()
	{
		foreach (string ship in new[] { "Ship2", "Ship3" })
		{
			// The last character of the scene name gives the ship number.
			string n = ship[^1..];
			Set("money", 19999);
			Run("load " + ship, "frames 1", "tap tex2", "frames 1");
			// Before the ship is owned, no buy button shows for its skins, and 19999 is one short
			// of the 20000 ship price.
			Assert.False(Button("buy"));
			Run("tap tex1", "frames 1", "tap buy");
			Assert.Equal(0, Pref(ship));
			Set("money", 30000);
			Run("tap buy");
			// Buying the ship equips it; the 10000 skin 3 then leaves 0.
			Assert.Equal((1, float.Parse(n), 10000), (Pref(ship), Pref("Ship"), Pref("money")));
			Run("tap tex3", "frames 1", "tap buy", "frames 1");
			Assert.Equal((1, 3, 0), (Pref(ship + "tex3"), Pref(ship + "tex"), Pref("money")));
			Assert.Equal("texture" + n + "3", Wears("ShipShop"));
			Run("tap tex1", "frames 1", "tap select");
			Assert.Equal(1, Pref(ship + "tex"));
		}
		// Owned ships are equipped by select from their pages.
		Run("load Ship2", "frames 1", "tap select");
		Assert.Equal(2, Pref("Ship"));
		Run("tap next", "tap select");
		Assert.Equal(3, Pref("Ship"));
	}

	[Fact]
	public void ShipPagesGoWhereTheScriptsSay()
	{
		// Ship3 next stays on Ship3; Escape from ShipShop goes to Shop, and from the other two
		// pages to Homescreen.
		foreach (var (scene, button, to) in new[] { ("ShipShop", "next", "Ship2"), ("ShipShop", "home", "Homescreen"), ("Ship2", "back", "ShipShop"), ("Ship2", "next", "Ship3"),
			("Ship2", "home", "Homescreen"), ("Ship3", "back", "ShipShop"), ("Ship3", "next", "Ship3"), ("Ship3", "home", "Homescreen") })
			Assert.Equal(to, Tapped(scene, button));
		foreach (var (scene, to) in new[] { ("ShipShop", "Shop"), ("Ship2", "Homescreen"), ("Ship3", "Homescreen") })
		{
			Run("load " + scene, "frames 1", "key Escape");
			Assert.Equal(to, Scene);
		}
	}

	[Fact]
	public void EquipPagesEquipAnySkinWithoutBuying()
	{
		foreach (string page in new[] { "Ship1P", "Ship2P", "Ship3P" })
		{
			// The character at index 4 gives the ship number.
			string n = page[4..5];
			Set("Ship", 0);
			// Clearing Player.scene and adding the page puts the page alone in the scene.
			Player.scene.Clear();
			Run("add " + page, "frames 1", "tap tex3", "frames 1", "tap select", "frames 1");
			// Equipping on these pages costs nothing, so money stays 0, and afterwards select is
			// hidden.
			Assert.Equal((3, float.Parse(n), 0), (Pref("Ship" + n + "tex"), Pref("Ship"), Pref("money")));
			Assert.False(Button("select"));
			Run("load " + (n == "1" ? "ShipShop" : "Ship" + n), "frames 1", "tap tex2", "frames 1");
			Assert.Equal("texture" + n + "2", Wears("ShipShop"));
		}
	}

	[Fact]
	public void ShopCamArrowsSwitchCameras()
	{
		// ShopCam added to Shop starts with cam1 on; the arrows switch to cam2 and back, and home
		// 2 leads to Homescreen.
		Run("load Shop", "add ShopCam", "frames 1");
		Assert.True(Find("cam1").GetComponent<Camera>().enabled);
		Assert.False(Find("cam2").GetComponent<Camera>().enabled);
		Run("key RightArrow");
		Assert.False(Find("cam1").GetComponent<Camera>().enabled);
		Assert.True(Find("cam2").GetComponent<Camera>().enabled);
		Run("key LeftArrow");
		Assert.True(Find("cam1").GetComponent<Camera>().enabled);
		Run("tap home 2");
		Assert.Equal("Homescreen", Scene);
	}

	[Fact]
	public void ThePlayedShipIsTheChosenOneInItsSkin()
	{
		// Ship 0 is played as ship1 and uses the Ship1tex key. Each chosen model appears at x 0
		// and y 0.2, one 0.15 step along from z 24, wearing the texture listed.
		foreach (var (ship, skin, model, texture) in new[] { (0, 1, "ship1", "ship1"), (1, 3, "ship1", "texture3"), (2, 2, "ship2", "texture22"), (3, 3, "ship3", "texture133") })
		{
			Set("Ship", ship);
			Set("Ship" + (ship == 0 ? 1 : ship) + "tex", skin);
			Run("load Level1", "frames 1");
			Assert.Equal(new Vector3(0, 0.2f, 24 - 0.15f).ToString(), Find(model + "(Clone)").transform.position.ToString());
			Assert.Equal(texture, Wears(model + "(Clone)"));
		}
	}
}
