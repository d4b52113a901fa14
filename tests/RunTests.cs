/*
 * Covers the boss scenes, the endless and sonic runs, Shield2 charges, power-up menus, repairs and
 * music. Each test is driven through Run commands and checked against static game state and saved
 * prefs read with Pref. Several tests write values straight into static fields or timers between
 * frames, reaching later game states without waiting for them.
 */
using UnityEngine;
using Xunit;

public class RunTests : Game
{
	[Fact]
	public void TheBossDropsObstaclesTakesRamsAndLeavesAFinish()
	{
		// After 130 frames Boss2 has health 4, the ship moves 0.5 per frame, and obs or tboost
		// clones have been dropped.
		Run("load Boss2", "frames 130");
		EmovementSS boss = Find("EmovementSS").GetComponent<EmovementSS>();
		Assert.Equal((4, 0.5f), (boss.health, MovementSS.moveSpeed));
		Assert.Contains(Player.scene, o => o.name.StartsWith("obs") || o.name == "tboost(Clone)");
		// A ram costs the boss one health, sets its speed to 0.7 and starts a camera shake of 1
		// that tilts CmovementSS; 30 frames later both are back to 0.
		Run("hit EmovementSS Player");
		Assert.Equal((3, 0.7f, 1f), (boss.health, EmovementSS.eSpeed, CmovementSS.shake));
		Assert.NotEqual(0, Find("CmovementSS").transform.rotation.x);
		Run("frames 30");
		Assert.Equal((0f, 0f), (CmovementSS.shake, Find("CmovementSS").transform.rotation.x));
		// Three more rams take health from 3 to 0, which removes the boss and leaves a dest clone;
		// hitting finish then loads LevelComplete.
		Run("hit EmovementSS Player", "hit EmovementSS Player", "hit EmovementSS Player");
		Assert.Null(Find("EmovementSS"));
		Assert.NotNull(Find("dest(Clone)"));
		Run("hit ship1 finish");
		Assert.Equal("LevelComplete", Scene);
	}

	[Fact]
	public void BossHealthGrowsBySceneFromThreeToSeven()
	{
		for (int boss = 1; boss <= 5; boss++)
		{
			Run("load Boss" + boss, "frames 1");
			// Boss n has n + 2 health, so Boss1 gets 3 and Boss5 gets 7, and it sets Stats.level
			// to 20 + n.
			Assert.Equal(boss + 2, Find("EmovementSS").GetComponent<EmovementSS>().health);
			Assert.Equal(20 + boss, Stats.level);
		}
	}

	[Fact]
	public void TheEndlessRunLeapfrogsTrackLaysGroupsAndSpeedsUp()
	{
		Run("load Erunner", "frames 1");
		// The three track pieces start 50 apart. Each track hit moves that piece 150 toward minus
		// z, past the other two: 0 becomes -150, -50 becomes -200 and -100 becomes -250.
		Assert.Equal((0f, -50f, -100f), (Find("track1(Clone)").transform.position.z, Find("track2(Clone)").transform.position.z, Find("track3(Clone)").transform.position.z));
		Run("hit Erunner track");
		Assert.Equal(-150, Find("track1(Clone)").transform.position.z);
		Run("hit Erunner track2", "hit Erunner track3");
		Assert.Equal((-200f, -250f), (Find("track2(Clone)").transform.position.z, Find("track3(Clone)").transform.position.z));
		// After 2400 frames an oset group sits at z -1000 and the speed has reached 0.152, which
		// is copied into moveSpeed.
		Run("frames 2400");
		Assert.Contains(Player.scene, o => o.name.StartsWith("oset") && o.transform.position.z == -1000);
		Assert.Equal(0.152f, Pcollision.speed, 4);
		Assert.Equal(Pcollision.speed, Movement.moveSpeed);
		// Two expiries of oTimer, forced by zeroing it, lift the speed from 0.209 to 0.211, or
		// 0.001 each.
		Pcollision.speed = 0.209f;
		Find("Erunner").GetComponent<Erunner>().oTimer = 0;
		Run("frames 1");
		Find("Erunner").GetComponent<Erunner>().oTimer = 0;
		Run("frames 1");
		Assert.Equal(0.211f, Movement.moveSpeed, 4);
		// Health 0 alone, with no hit, ends the run on the next frame.
		Pcollision.health = 0;
		Run("frames 1");
		Assert.Equal("Gameover", Scene);
	}

	[Fact]
	public void SpaceOrADoubleTapSpendsAShield2Charge()
	{
		Set("Shield2", 2);
		// Space spends one stored charge, taking the pref from 2 to 1, and turns shield2 on.
		Run("load Erunner", "frames 1", "key Space");
		Assert.Equal((1, 1f), (Movement.shield2, Pref("Shield2")));
		// After the obstacle hit, shield2 is off and health is 2.
		Run("hit ship1 obstacle");
		Assert.Equal((0, 2), (Movement.shield2, Pcollision.health));
		// One touch does nothing; a second touch at the same point counts as a double tap, spends
		// the last charge and shows the s2pu text.
		Run("touch 540 960");
		Assert.Equal(0, Movement.shield2);
		Run("touch 540 960", "frames 1");
		Assert.Equal((1, 0f), (Movement.shield2, Pref("Shield2")));
		Assert.NotEmpty(Texts("s2pu"));
		// The Shield2 effect and its shield2pf clone end within 900 frames.
		Run("frames 900");
		Assert.Equal(0, Movement.shield2);
		Assert.Null(Find("shield2pf(Clone)"));
	}

	[Fact]
	public void TheSonicRunLaysGroupsAsTheShipNearsAndPassedEnemiesCostHealth()
	{
		// ErunnerSS moves the ship 0.35 per frame from z 24: 24 - 10 * 0.35 = 20.5.
		Run("load ErunnerSS", "frames 10");
		Assert.Equal(24 - 10 * 0.35f, Ship.transform.position.z, 3);
		Assert.Equal(3, Pcollision.health);
		Assert.Empty(Texts("ee"));
		// Once the ship is 3.5 past an enemy, the enemy is removed, one health is lost and the ee
		// text shows.
		MoveShipTo(Find("Emovement").transform.position.z - 3.5f);
		Assert.Null(Find("Emovement"));
		Assert.Equal(2, Pcollision.health);
		Assert.Single(Texts("ee"));
		// Moving the ship to -980 lays a group at -2000 and sets oz to -2000.
		Assert.Equal(-1000, ErunnerSS.oz);
		MoveShipTo(-980);
		Assert.Equal(-2000, ErunnerSS.oz);
		Assert.Contains(Player.scene, o => o.name.StartsWith("oset") && o.transform.position.z == -2000);
	}

	[Fact]
	public void APowerUpRunStartsPausedOnTheMenu()
	{
		// Each power-up held at load opens the paused menu with p and pu at 1; tapping its button
		// clears both and spends the item.
		foreach (var (item, style) in new[] { ("add1health", "add1h"), ("add2health", "add2h"), ("scorepickup", "extrascore") })
		{
			Set(item, 1);
			Run("load Level1", "frames 1");
			Assert.Equal((1, 1), (gamescreengui.p, gamescreengui.pu));
			Run("tap " + style);
			Assert.Equal((0, 0, 0f), (gamescreengui.p, gamescreengui.pu, Pref(item)));
		}
		// The three items stack: health 3 + 1 + 2 = 6, and scorex 1 raises ten frames of score
		// from 3 to 10 * (0.3 + 1) = 13.
		Assert.Equal((6, 1f), (Pcollision.health, Pcollision.scorex));
		Assert.Equal(13, ScoreOfTenFrames(), 3);
		Set("add1health", 1);
		// skip closes the menu without spending add1health, so ten frames add only 10 * 0.3 = 3.
		Run("load Level2", "frames 1", "tap skip");
		Assert.Equal((0, 0, 1f), (gamescreengui.p, gamescreengui.pu, Pref("add1health")));
		Assert.Equal(3, ScoreOfTenFrames(), 3);
	}

	/// <summary>What ten frames add to the score, after the first unpaused frame that still adds x = 1.</summary>
	static float ScoreOfTenFrames()
	{
		Run("frames 1");
		float score = Pcollision.score;
		Run("frames 10");
		return Pcollision.score - score;
	}

	[Fact]
	public void ARepairRevivesTheEndlessRunOrSkipEndsIt()
	{
		Set("Repair", 2);
		// With a Repair held, losing the last health keeps the scene and opens the menu instead of
		// ending the run.
		Run("load Erunner", "frames 1", "hit ship1 obstacle", "hit ship1 obstacle", "frames 5");
		Assert.Equal((0, 1, "Erunner"), (Pcollision.health, gamescreengui.p, Scene));
		// A repair restores health to 2, spends one Repair and sets s, which clears within 130
		// frames.
		Run("tap repairstyle");
		Assert.Equal((2, 0, 1, 1f), (Pcollision.health, gamescreengui.p, Pcollision.s, Pref("Repair")));
		Run("frames 130");
		Assert.Equal(0, Pcollision.s);
		// On the second death, skip ends the run without spending the last Repair.
		Run("hit ship1 obstacle", "hit ship1 obstacle", "frames 1", "tap skip", "frames 1");
		Assert.Equal(("Gameover", 1f), (Scene, Pref("Repair")));
	}

	[Fact]
	public void MusicPlaysWithVolumeOnAndThePauseScreenMutesIt()
	{
		// Without a volume pref the music stays off. With volume 1, bgm1 or bgm2 plays even with
		// the pause screen open, and v0 toggles both the music and the pref.
		Run("load Level1", "frames 1");
		Assert.False(Find("Audio").GetComponent<AudioSource>().isPlaying);
		Set("volume", 1);
		Run("load Level1", "frames 1", "tap pause", "frames 1");
		AudioSource music = Find("Audio").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Contains(music.clip.name, new[] { "bgm1", "bgm2" });
		Run("tap v0");
		Assert.Equal((false, 0f), (music.isPlaying, Pref("volume")));
		Run("frames 1", "tap v0");
		Assert.Equal((true, 1f), (music.isPlaying, Pref("volume")));
	}
}
