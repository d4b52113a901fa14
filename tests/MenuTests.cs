/*
 * Checks the splash, home and campaign menus, the Loading flag and the Stats reset. Each test
 * loads scenes with typed commands, runs frames, taps buttons found by GUI style, and reads back
 * prefs and drawn texts. Time is the frame count times a fixed 1/60 s, and the Game constructor
 * resets that count to 0, so frame counts stand for seconds.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void SplashLoadsHomeAfterSevenSeconds()
	{
		// 415 frames give Time.time 415/60 ≈ 6.92 s, so the splash still shows; 10 more reach
		// 425/60 ≈ 7.08 s and the pending load runs.
		Run("load Splash", "frames 415");
		Assert.Equal("Splash", Scene);
		Assert.Equal(60, Application.targetFrameRate);
		Run("frames 10");
		Assert.Equal("Homescreen", Scene);
	}

	[Fact]
	public void ATouchSkipsTheSplashOnlyOnceLevel1HasAScore()
	{
		// With both points the same, a touch runs only a Began frame and an Ended one; without
		// level1score saved, it is ignored.
		Run("load Splash", "frames 1", "touch 540 960");
		Assert.Equal("Splash", Scene);
		Set("level1score", 100);
		Run("touch 540 960");
		Assert.Equal("Homescreen", Scene);
	}

	[Fact]
	public void HomeButtonsOpenTheirScenes()
	{
		foreach (var (button, scene) in new[] { ("camp", "Campaign"), ("erun", "Erunner"), ("sonic", "ErunnerSS"), ("ship", "ShipShop"), ("shop", "Shop") })
		{
			Run("load Homescreen", "frames 1", "tap " + button);
			Assert.Equal(scene, Scene);
		}
	}

	[Fact]
	public void HomeShowsTheEndlessBestScores()
	{
		Set("erunnerscore", 1234);
		Set("erunnerSSscore", 567);
		Run("load Homescreen", "frames 1");
		Assert.Equal(new[] { " 1234" }, Texts("score"));
		Assert.Equal(new[] { " 567" }, Texts("scoress"));
	}

	[Fact]
	public void FirstLaunchTurnsSoundOnAndTheSoundButtonsSwitchIt()
	{
		Run("load Homescreen", "frames 1");
		Assert.Equal(1, Pref("volume"));
		Run("tap v1");
		Assert.Equal(0, Pref("volume"));
		Run("tap v0");
		Assert.Equal(1, Pref("volume"));
		Run("tap v0", "frames 1");
		Assert.Equal(0, Pref("volume"));
		Assert.False(Button("v1"));
		Run("load Homescreen", "frames 1");
		Assert.Equal(0, Pref("volume"));
	}

	[Fact]
	public void ALaterLaunchKeepsTheSoundOff()
	{
		// GetFloat gives 0 for an unset key; with level1score saved, the launch is not the first,
		// and volume must stay at 0.
		Set("level1score", 100);
		Run("load Homescreen", "frames 1");
		Assert.Equal(0, Pref("volume"));
	}

	[Fact]
	public void EscapeOnHomeQuits()
	{
		Run("load Homescreen", "frames 1", "key Escape");
		Assert.True(Player.quit);
	}

	[Fact]
	public void CampaignLevelButtonsLoadTheirLevelsAndShowTheirBest()
	{
		Set("level7score", 321);
		Run("load Campaign", "frames 1");
		Assert.Contains(" 321", Texts("score"));
		Assert.Equal("Homescreen", Tapped("Campaign", "home"));
		for (int i = 1; i <= 20; i++)
			Assert.Equal("Level" + i, Tapped("Campaign", "l" + i));
	}

	[Fact]
	public void BossButtonsUnlockEveryFourLevels()
	{
		for (int boss = 1; boss <= 5; boss++)
		{
			// One level short of boss*4 hides the button and leaves 6 - boss locks drawn (5 at
			// boss 1); the plain frame after it redraws with the boss unlocked.
			Set("levelscomplete", boss * 4 - 1);
			Run("load Campaign", "frames 1");
			Assert.False(Button("b" + boss));
			Assert.Equal(6 - boss, Texts("lock").Length);
			Set("levelscomplete", boss * 4);
			Set("Boss" + boss + "score", 900 + boss);
			Run("frames 1");
			Assert.Contains(" " + (900 + boss), Texts("scoreb"));
			Assert.Equal("Boss" + boss, Tapped("Campaign", "b" + boss));
		}
	}

	[Fact]
	public void CampaignBonusTierFollowsLevelsComplete()
	{
		// Tier edges: 9 levels give * 0, 10 and 19 give * 1, and 20 gives * 2.
		foreach (var (levels, tier) in new[] { (9, "* 0"), (10, "* 1"), (19, "* 1"), (20, "* 2") })
		{
			Set("levelscomplete", levels);
			Run("load Campaign", "frames 1");
			Assert.Contains("Campaign Bonus - " + tier + " ", Texts("score"));
		}
	}

	[Fact]
	public void LoadingShowsUntilTheNewSceneStarts()
	{
		Run("load Homescreen", "frames 1");
		Assert.Empty(Texts("lstyle"));
		Loading.load = 1;
		Run("frames 1");
		Assert.Equal(new[] { "Loading..." }, Texts("lstyle"));
		// The tap loads Shop, and Step's extra frame runs its scripts; after that, load is 0 and
		// nothing is drawn with lstyle.
		Run("tap shop");
		Assert.Equal(0, Loading.load);
		Assert.Empty(Texts("lstyle"));
	}

	[Fact]
	public void StatsErasesSavedProgress()
	{
		string[] progress = { "level3score", "Boss2score", "erunnerscore", "money", "Repair", "Ship2", "Ship", "volume" };
		foreach (string key in progress)
			Set(key, 5);
		// Ship3tex, set to 3, is expected at 1 afterward rather than 0, unlike the other keys.
		Set("Ship3tex", 3);
		Run("load Homescreen", "add Stats");
		foreach (string key in progress)
			Assert.Equal(0, Pref(key));
		Assert.Equal(1, Pref("Ship3tex"));
	}

}
