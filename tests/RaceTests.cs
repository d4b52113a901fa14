/*
 * Drives the runner scenes with text commands passed to Run: loading a scene, stepping frames,
 * pressing keys, swiping, tapping and simulating hits. It then asserts the ship's position, score,
 * health, speeds, pickup effects, track scripts, hints and pause behaviour. Every test loads a
 * scene before its first assert. Values read between Run calls are snapshots that are compared
 * again after more frames.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Game
{
	/// <summary>
	/// Lateral lane of the ship; the lane tests expect only -0.66, 0 or 0.66.
	/// </summary>
	static float X { get { return Ship.transform.position.x; } }

	[Fact]
	public void TheShipRunsTowardMinusZWithTheCameraAheadAndTheScoreGrows()
	{
		Run("load Level1", "frames 60");
		// The ship starts at z 24 and moves 0.15 per frame toward minus z, so 60 frames give 24 -
		// 60 * 0.15 = 15.
		Assert.Equal(15, Ship.transform.position.z, 3);
		// The first frame adds 1 and each later frame adds x = 0.3, so 60 frames give 1 + 59 * 0.3
		// = 18.7.
		Assert.Equal(1 + 59 * 0.3f, Pcollision.score, 3);
		// Ten paused frames must leave both position and score unchanged.
		Run("pause", "frames 10");
		Assert.Equal(15, Ship.transform.position.z, 3);
		Assert.Equal(1 + 59 * 0.3f, Pcollision.score, 3);
		// The camera keeps a fixed 2.15 offset from the z held in Movement.playerz.
		Assert.Equal(Movement.playerz + 2.15f, Find("Cmovement").transform.position.z, 3);
	}

	[Fact]
	public void ArrowsAndSwipesChangeLane()
	{
		Run("load Level1", "frames 1", "key RightArrow", "frames 5");
		// Right arrow moves one lane toward minus x; pressing it again at -0.66 keeps the ship in
		// that edge lane.
		Assert.Equal(-0.66f, X);
		Run("key RightArrow", "frames 5");
		Assert.Equal(-0.66f, X);
		Run("key LeftArrow", "frames 5");
		Assert.Equal(0, X);
		Run("key LeftArrow", "frames 5");
		Assert.Equal(0.66f, X);
		// A swipe from x 700 to 300 acts like the right arrow and the reverse swipe like the left
		// arrow, with the same clamping at both edges.
		Run("swipe 700 900 300 900", "frames 5");
		Assert.Equal(0.66f, X);
		Run("swipe 300 900 700 900", "frames 5");
		Assert.Equal(0, X);
		Run("swipe 300 900 700 900", "frames 5");
		Assert.Equal(-0.66f, X);
		Run("swipe 700 900 300 900", "frames 5");
		Assert.Equal(0, X);
		foreach (string level in new[] { "Level1", "Boss1" })
		{
			// Both scenes take the same lane input; from the centre, a key and a swipe in one step
			// end at -0.66.
			Run("load " + level, "frames 1", "key RightArrow", "swipe 700 900 300 900", "frames 5");
			Assert.Equal(-0.66f, X);
		}
	}

	[Fact]
	public void AHopClearsObstacle2AndObstaclesCostHealthUnlessShielded()
	{
		// Right after the hop starts, obstacle2 costs nothing; 35 frames later the hop is over and
		// it costs one health.
		Run("load Level1", "frames 1", "key UpArrow", "hit ship1 obstacle2");
		Assert.Equal(3, Pcollision.health);
		Run("frames 35", "hit ship1 obstacle2");
		Assert.Equal(2, Pcollision.health);
		// An upward swipe from y 900 to 600 also hops, so obstacle2 is cleared, while the plain
		// obstacle still costs one health and leaves a shatter1 clone.
		Run("swipe 540 900 540 600", "hit ship1 obstacle2", "hit ship1 obstacle");
		Assert.Equal(1, Pcollision.health);
		Assert.NotNull(Find("shatter1(Clone)"));
		// With a shield the obstacle costs nothing and the shield clone sits at the ship's
		// position; after 310 frames it is gone, so the next obstacle at health 1 ends the run.
		Run("hit ship1 shield", "hit ship1 obstacle");
		Assert.Equal(1, Pcollision.health);
		Assert.Equal(Ship.transform.position.ToString(), Find("shieldpf(Clone)").transform.position.ToString());
		Run("frames 310");
		Assert.Null(Find("shieldpf(Clone)"));
		Run("hit ship1 obstacle");
		Assert.Equal("Gameover", Scene);
	}

	[Fact]
	public void PickupsDoWhatTheyName()
	{
		Run("load Level1", "frames 1", "hit ship1 health");
		Assert.Equal(4, Pcollision.health);
		float score = Pcollision.score;
		// The pickups add 100, 1000 and 500, and the expected score also allows 3 * 0.3 = 0.9 for
		// the three steps; tboost raises moveSpeed to 0.27 for fewer than 125 frames.
		Run("hit ship1 money", "hit ship1 enemy", "hit ship1 tboost");
		Assert.Equal(1, Pcollision.money);
		Assert.Equal(score + 100 + 1000 + 500 + 3 * 0.3f, Pcollision.score, 3);
		Assert.Equal(0.27f, Movement.moveSpeed, 3);
		Run("frames 125");
		Assert.Equal(0.15f, Movement.moveSpeed);
		// stop freezes the pursuer for at least 90 frames and lets it move again within 100.
		Run("hit ship1 stop");
		float z = Find("Emovement").transform.position.z;
		Run("frames 90");
		Assert.Equal(z, Find("Emovement").transform.position.z);
		Run("frames 10");
		Assert.True(Find("Emovement").transform.position.z < z);
		// 2x doubles the per-frame score step from 0.3 to 0.6 for fewer than 310 frames.
		Run("hit ship1 2x");
		Assert.Equal(0.6f, Pcollision.x);
		Run("frames 310");
		Assert.Equal(0.3f, Pcollision.x);
	}

	[Fact]
	public void TrackScriptsMoveSweepAndClearUp()
	{
		Run("load Level1", "frames 60");
		// Obstacle3 mirrors Obstacle4 across x 0. Obstacle4 follows PingPong of elapsed time over
		// 1.7 within 1.32, shifted by -0.66: after 59 frames at 60 per second, 0.983 / 1.7 =
		// 0.578, giving x = -0.082.
		Assert.Equal(-Find("Obstacle4").transform.position.x, Find("Obstacle3").transform.position.x, 4);
		Assert.Equal(Mathf.PingPong(59 / 60f / 1.7f, 1.32f) - 0.66f, Find("Obstacle4").transform.position.x, 4);
		float rotate = Find("Rotate").transform.position.z;
		Assert.Equal(-6, rotate, 3);
		// After a hop, the swipedown hint switches to texture2 once the ship reaches z 12 and
		// reverts within 40 frames.
		Run("key UpArrow");
		Assert.Equal("texture", Wears("swipedown"));
		MoveShipTo(12);
		Assert.Equal("texture2", Wears("swipedown"));
		// Obstacle5 waits at z -20 until the ship reaches z 5.
		Assert.Equal(-20, Find("Obstacle5").transform.position.z);
		Run("frames 40");
		Assert.Equal("texture", Wears("swipedown"));
		MoveShipTo(5);
		Assert.True(Find("Obstacle5").transform.position.z > -20);
		Run("frames 150");
		Assert.True(Find("Rotate").transform.position.z > rotate);
		// At z -81 the Destroy object is gone; testscript stays until Erunner.de is set and is
		// gone one frame later.
		MoveShipTo(-81);
		Assert.Null(Find("Destroy"));
		Assert.NotNull(Find("testscript"));
		Erunner.de = 1;
		Run("frames 1");
		Assert.Null(Find("testscript"));
	}

	[Fact]
	public void TutorialHintsFollowTheShip()
	{
		// One Shield2 charge is stored before loading. Each tuple counts the obs, boost, stop,
		// obs2 and tut hints shown at that ship z.
		Set("Shield2", 1);
		Run("load Level1", "frames 1");
		foreach (var (z, hints) in new[] { (50f, (1, 0, 0, 0, 1)), (0f, (0, 1, 0, 1, 2)), (-30f, (0, 0, 1, 1, 1)), (-100f, (0, 0, 0, 1, 1)) })
		{
			MoveShipTo(z);
			Assert.Equal(hints, (Texts("obs").Length, Texts("boost").Length, Texts("stop").Length, Texts("obs2").Length, Texts("tut").Length));
		}
		// In ErunnerSS the tutss hint appears only while paused.
		Run("load ErunnerSS", "frames 1");
		Assert.Empty(Texts("tutss"));
		Run("pause");
		Assert.Single(Texts("tutss"));
	}

	[Fact]
	public void PauseStopsShipAndPursuersUntilResume()
	{
		Run("load Level1", "frames 1", "tap pause", "frames 10");
		float ship = Ship.transform.position.z, pursuer = Find("Emovement").transform.position.z;
		Run("frames 10");
		Assert.Equal((ship, pursuer), (Ship.transform.position.z, Find("Emovement").transform.position.z));
		Run("tap resume", "frames 10");
		// Resuming restores both the ship speed and the pursuer speed to 0.15.
		Assert.Equal((0.15f, 0.15f), (Movement.moveSpeed, Emovement.eSpeed));
		Assert.True(Ship.transform.position.z < ship && Find("Emovement").transform.position.z < pursuer);
		// Back from a campaign level returns to Campaign but reloads Erunner; Home from Level3
		// reaches Homescreen.
		foreach (var (scene, button, to) in new[] { ("Level3", "Back", "Campaign"), ("Erunner", "Back", "Erunner"), ("Level3", "Home", "Homescreen") })
		{
			Run("load " + scene, "frames 1", "tap pause", "frames 1", "tap " + button);
			Assert.Equal(to, Scene);
		}
	}
}
