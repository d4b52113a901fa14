/*
 * Runs an enemy that advances along its local y, drops obstacles or a boost near the player, and
 * dies after enough player hits. Start sets its hit count from the boss scene name and picks a
 * base speed. Update moves it, counts down obstimer, spawns items, restores speed after a hit, and
 * at zero health spawns the dest prefab, plus a finish object in levels 21 to 25. OnTriggerEnter
 * handles hits by speeding the enemy up, slowing the player and starting the CmovementSS shake.
 */
using System;
using UnityEngine;

[Serializable]
public class EmovementSS : MonoBehaviour
{
	public int health;

	/// <summary>
	/// Set to 1 by a player hit and cleared once the enemy's z is more than 35 below the player's.
	/// </summary>
	public int h;

	/// <summary>
	/// Allows one boost spawn per cycle; cleared when the boost spawns and set again when an
	/// obstacle spawns.
	/// </summary>
	public int c;

	public int r;

	[NonSerialized]
	public static float obstimer;

	[NonSerialized]
	public static float finishtimer;

	public GameObject obs1;

	public GameObject obs2;

	public GameObject obs3;

	public GameObject obs4;

	public GameObject healthp;

	public GameObject tboost;

	public GameObject finish;

	public GameObject dest;

	public Vector3 obstacleposition;

	public Vector3 obstaclelposition;

	public Vector3 obstaclerposition;

	public Vector3 boostposition;

	public Vector3 finishposition;

	public Vector3 destposition;

	public Vector3 healthposition;

	[NonSerialized]
	public static float eSpeed = 0.49f;

	[NonSerialized]
	public static float oldeSpeed = eSpeed;

	public virtual void Start()
	{
		Gameover.e = 0;
		h = 0;
		// Unpaused frames before the first spawn; it drops by one per frame.
		obstimer = 120;
		c = 1;
		health = 1;
		// Boss scenes 1 to 5 need 3 to 7 hits; every other scene needs one.
		if (Application.loadedLevelName == "Boss1")
		{
			MovementSS.ss = 1;
			health = 3;
		}
		if (Application.loadedLevelName == "Boss2")
		{
			MovementSS.ss = 2;
			health = 4;
		}
		if (Application.loadedLevelName == "Boss3")
		{
			MovementSS.ss = 3;
			health = 5;
		}
		if (Application.loadedLevelName == "Boss4")
		{
			MovementSS.ss = 4;
			health = 6;
		}
		if (Application.loadedLevelName == "Boss5")
		{
			MovementSS.ss = 5;
			health = 7;
		}
		// Level 606 uses a slower base speed; a hit raises eSpeed to 0.7 until h clears.
		if (Stats.level == 606)
		{
			eSpeed = 0.335f;
		}
		else
		{
			eSpeed = 0.48f;
		}
	}

	public virtual void Update()
	{
		// Spawn points follow the enemy's current z: obstacles go in the player's lane or the
		// fixed ±0.33 lanes, other items at fixed offsets behind it.
		obstacleposition = new Vector3(MovementSS.playerx, 0.175f, transform.position.z);
		obstaclelposition = new Vector3(0.33f, 0.175f, transform.position.z);
		obstaclerposition = new Vector3(-0.33f, 0.175f, transform.position.z);
		boostposition = new Vector3(0, 0.175f, transform.position.z);
		finishposition = new Vector3(0, 0.7f, transform.position.z - 50);
		destposition = new Vector3(0, 0.3f, transform.position.z - 12);
		healthposition = new Vector3(0.66f, 0.2f, transform.position.z - 25);
		if (gamescreengui.p == 0)
		{
			obstimer -= 1;
			if (Stats.level == 606)
			{
				if (ErunnerSS.oz - MovementSS.playerz > -1024)
				{
					transform.Translate(0, eSpeed, 0);
				}
			}
			else
			{
				transform.Translate(0, eSpeed, 0);
			}
			if (obstimer < 1)
			{
				// Obstacles spawn only when the enemy is more than 16 below the player's z and h
				// is 0. Otherwise the first eligible frame spawns one boost, and later frames wait
				// while obstimer stays below 1.
				if (transform.position.z - MovementSS.playerz < -16 && h == 0)
				{
					c = 1;
					// The int overload excludes the max, giving 0 to 6. Values 0 and 1 both put
					// obs1 in the player's lane, and 5 and 6 put obs1 in a fixed side lane.
					r = UnityEngine.Random.Range(0, 7);
					if (r <= 1)
					{
						Instantiate(obs1, obstacleposition, obs1.transform.rotation);
					}
					if (r == 2)
					{
						Instantiate(obs2, obstacleposition, obs2.transform.rotation);
					}
					if (r == 3)
					{
						Instantiate(obs3, obstacleposition, obs3.transform.rotation);
					}
					if (r == 4)
					{
						Instantiate(obs4, obstacleposition, obs4.transform.rotation);
					}
					if (r == 5)
					{
						Instantiate(obs1, obstaclelposition, obs4.transform.rotation);
					}
					if (r >= 6)
					{
						Instantiate(obs1, obstaclerposition, obs4.transform.rotation);
					}
					// The next spawn is 150 unpaused frames away.
					obstimer = 150;
				}
				else if (c == 1)
				{
					c = 0;
					Instantiate(tboost, boostposition, tboost.transform.rotation);
				}
			}
			if (h == 1)
			{
				if (transform.position.z - MovementSS.playerz < -35)
				{
					eSpeed = 0.48f;
					h = 0;
				}
			}
			if (health < 1)
			{
				// Destroy takes effect after this frame's updates, so the spawns below still run.
				Destroy(gameObject);
				Instantiate(dest, destposition, tboost.transform.rotation);
				if (Stats.level > 20 && Stats.level < 26)
				{
					Instantiate(finish, finishposition, finish.transform.rotation);
				}
			}
		}
	}

	public virtual void OnTriggerEnter(Collider trigger)
	{
		if (trigger.gameObject.CompareTag("Player"))
		{
			// Marks the hit so the fast 0.7 speed lasts until the enemy falls 35 behind, where
			// Update restores 0.48.
			h = 1;
			eSpeed = 0.7f;
			--health;
			MovementSS.moveSpeed = 0.5f;
			if (Stats.level > 20 && Stats.level < 26)
			{
				Instantiate(healthp, healthposition, healthp.transform.rotation);
			}
			CmovementSS.shaketimer = 30;
			CmovementSS.shake = 1;
		}
	}
}
