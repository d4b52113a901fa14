/*
 * Checks the LevelComplete and Gameover scenes through the host's typed commands. A test sets
 * Stats.level, Pcollision.score or prefs directly, loads the scene and runs a frame so that its
 * OnGUI pass draws. It then reads prefs, texts by style, or the scene a tapped button loaded.
 * Within a test, statics and prefs carry from one loop pass to the next, because only the Game
 * constructor resets them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndTests : Game
{
	[Fact]
	public void AFirstRaceClearPaysOnceAndKeepsTheBest()
	{
		// The hit sends OnTriggerEnter from a throwaway object tagged finish; when that loads a
		// scene, Step runs one more frame, so Texts reads the LevelComplete pass.
		Run("load Level1", "frames 30", "hit ship1 finish");
		Assert.Equal("LevelComplete", Scene);
		float best = Pref("level1score");
		Assert.True(best > 0);
		Assert.Equal(new[] { "Score  ", "Highscore  " }, Texts("score"));
		Assert.Equal(new[] { " " + Mathf.Round(Pcollision.score), " " + best }, Texts("scoren"));
		Assert.Equal((1000, 1, 2, 1, 5), (Pref("money"), Pref("levelscomplete"), Pref("add1health"), Pref("Repair"), Pref("Shield2")));
		// A second clear must leave money, the count and the best as the first clear left them.
		Run("tap retry", "hit ship1 finish");
		Assert.Equal((1000, 1, best), (Pref("money"), Pref("levelscomplete"), Pref("level1score")));
	}

	[Fact]
	public void TheLastRaceAndEachBossPayTheirOwnRewardOnce()
	{
		// Money restarts at 0 for each level, so after scores of 400 and then 800 it still equals
		// one reward, while the best moves up to 800.
		foreach (var (level, key, reward) in new[] { (2, "level2score", 1000), (20, "level20score", 10000), (21, "Boss1score", 20000), (25, "Boss5score", 20000) })
		{
			Set("money", 0);
			for (int clear = 1; clear <= 2; clear++)
			{
				Stats.level = level;
				Pcollision.score = 400 * clear;
				Run("load LevelComplete", "frames 1");
				Assert.Equal(reward, Pref("money"));
				Assert.Equal(400 * clear, Pref(key));
			}
			Pcollision.score = 100;
			Run("load LevelComplete", "frames 1");
			Assert.Equal(800, Pref(key));
		}
		Assert.Equal(2, Pref("levelscomplete"));
	}

	[Fact]
	public void LevelCompleteButtonsGoWhereTheScriptSays()
	{
		Routes("LevelComplete", (3, "nxtlvl", "Level4"), (20, "nxtlvl", "Level20"), (22, "nxtlvl", "Level9"), (25, "nxtlvl", "Homescreen"),
			(3, "retry", "Level3"), (23, "retry", "Boss3"), (3, "back", "Campaign"), (3, "home", "Homescreen"));
	}

	[Fact]
	public void GameoverAddsTheBonusSavesTheBestAndCountsUp()
	{
		Stats.level = 1705;
		Set("levelscomplete", 12);
		Set("money", 100);
		Pcollision.score = 4000;
		Pcollision.money = 7;
		Run("load Gameover", "frames 1");
		// 4000 plus the bonus of 1000 is saved as 5000, and money of 100 plus 7 gives 107.
		Assert.Equal((5000, 107), (Pref("erunnerscore"), Pref("money")));
		Assert.Equal(new[] { " 4100", " 1000", " 5000", " 7" }, Texts("scoren")[..3].Append(Texts("moneyn")[0]));
		// After one frame the first score text reads 4100, and 20 more frames bring it to the full
		// 5000.
		Run("frames 20");
		Assert.Equal(" 5000", Texts("scoren")[0]);
	}

	[Fact]
	public void GameoverKeepsABetterBestAndTiersTheBonus()
	{
		// A score of 2000 is saved as 2000 with 9 levels, 2500 with 19 and 3000 with 20.
		foreach (var (level, levels, key, final) in new[] { (1705, 9, "erunnerscore", 2000), (606, 19, "erunnerSSscore", 2500), (606, 20, "erunnerSSscore", 3000) })
		{
			Stats.level = level;
			Set("levelscomplete", levels);
			Pcollision.score = 2000;
			Run("load Gameover", "frames 1");
			Assert.Equal(final, Pref(key));
		}
		// This run ends below the saved 3000, so the best stays.
		Pcollision.score = 1000;
		Run("load Gameover", "frames 1");
		Assert.Equal(3000, Pref("erunnerSSscore"));
	}

	[Fact]
	public void GameoverButtonsGoWhereTheScriptSays()
	{
		Routes("Gameover", (606, "retry", "ErunnerSS"), (1705, "retry", "Erunner"), (7, "retry", "Level7"), (24, "retry", "Boss4"), (7, "back", "Campaign"), (7, "home", "Homescreen"));
	}

	[Fact]
	public void APursuerAtTheFinishEndsTheRaceWithEnemiesEscaped()
	{
		Run("load Level1", "frames 1", "hit Emovement finish");
		Assert.Equal("Gameover", Scene);
		Assert.Contains("Enemies Escaped ", Texts("score"));
	}

	/// <summary>Each button, tapped after a run of that level, loads its scene; Escape goes home.</summary>
	static void Routes(string scene, params (int level, string button, string to)[] routes)
	{
		foreach (var (level, button, to) in routes)
		{
			// Setting the static before Tapped works because a load only empties the scene, so the
			// value is still set when the loaded scene's scripts run.
			Stats.level = level;
			Assert.Equal(to, Tapped(scene, button));
		}
		Run("load " + scene, "frames 1", "key Escape");
		Assert.Equal("Homescreen", Scene);
	}
}
