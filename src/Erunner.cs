/*
 * Drives the tracked run mode. Start places three track segments 50 units apart and a first
 * obstacle set. OnTriggerEnter leapfrogs segments forward and deletes obstacle-type objects it
 * touches. Update spawns a random set 500 units further along -z on each timer tick. The static de
 * flag ends the run: once it is 1, Update destroys this object and loads the Gameover scene, and
 * Destroy components on other objects remove themselves on the same flag. Start also resets shared
 * values in Stats and Pcollision.
 */
using System;
using UnityEngine;


public class Erunner : MonoBehaviour
{
	
	public GameObject track1;
	
	public GameObject track2;
	
	public GameObject track3;
	
	public GameObject oset1;
	
	public GameObject oset2;
	
	public GameObject oset3;
	
	public GameObject oset4;
	
	public GameObject oset5;
	
	public GameObject oset6;
	
	public GameObject oset7;
	
	public GameObject oset8;
	
	public GameObject oset9;
	
	public GameObject oset10;
	
	public int o;

    public int oz;
	
	[NonSerialized]
	public static int de;
	
	public float oTimer;
	
	public Vector3 track1position;
	
	public Vector3 track2position;
	
	public Vector3 track3position;
	
	/// <summary>
	/// One segment length, subtracted so that a moved segment lands right past another one along
	/// -z.
	/// </summary>
	public Vector3 movetrack = new Vector3(0, 0, 50);
	
	public Vector3 obstacleposition;
	
	public virtual void Start()
	{
		// Static fields outlive scene loads, so de must be cleared here, or a new run would end on
		// its first Update.
		de = 0;
		Stats.level = 1705;
		Pcollision.health = 2;
		track1position = new Vector3(0, 0, 0);
		// The prefab field is overwritten with its instance, so the later moves act on the spawned
		// segment.
		track1 = (GameObject)UnityEngine.Object.Instantiate(track1, track1position, transform.rotation);
		track1.transform.Rotate(270, 0, 0);
		track2position = new Vector3(0, 0, -50);
		track2 = (GameObject)UnityEngine.Object.Instantiate(track2, track2position, transform.rotation);
		track2.transform.Rotate(270, 0, 0);
		track3position = new Vector3(0, 0, -100);
		track3 = (GameObject)UnityEngine.Object.Instantiate(track3, track3position, transform.rotation);
		track3.transform.Rotate(270, 0, 0);
		oz = -500;
		obstacleposition = new Vector3(0, 0.175f, oz);
		UnityEngine.Object.Instantiate(oset1, obstacleposition, transform.rotation);
		oTimer = 40;
		Pcollision.scorex = 0;
	}
	
	public virtual void OnTriggerEnter(Collider trigger)
	{
		if (trigger.gameObject.CompareTag("track"))
		{
			// Segments are moved in the cycle track1, track2, track3. Starting from 0, -50 and
			// -100, they go to -150, -200 and -250 when the tags are met in that order, which
			// keeps the strip contiguous.
			track1.transform.position = track3.transform.position - movetrack;
		}
		if (trigger.gameObject.CompareTag("track2"))
		{
			track2.transform.position = track1.transform.position - movetrack;
		}
		if (trigger.gameObject.CompareTag("track3"))
		{
			track3.transform.position = track2.transform.position - movetrack;
		}
		// Each of the remaining listed tags is deleted on contact.
		if (trigger.gameObject.CompareTag("trackb"))
		{
			UnityEngine.Object.Destroy(trigger.gameObject);
		}
		if (trigger.gameObject.CompareTag("obstacle"))
		{
			UnityEngine.Object.Destroy(trigger.gameObject);
		}
		if (trigger.gameObject.CompareTag("obstacle2"))
		{
			UnityEngine.Object.Destroy(trigger.gameObject);
		}
		if (trigger.gameObject.CompareTag("shatter"))
		{
			UnityEngine.Object.Destroy(trigger.gameObject);
		}
		if (trigger.gameObject.CompareTag("oset"))
		{
			UnityEngine.Object.Destroy(trigger.gameObject);
		}
	}
	
	public virtual void Update()
	{
		if (oTimer > 0)
		{
			// oTimer counts scaled seconds, so a tick comes about every 40 seconds of game time.
			oTimer -= UnityEngine.Time.deltaTime;
		}
		GameObject group1 = null;
		GameObject group2 = null;
		GameObject group3 = null;
		GameObject group4 = null;
		GameObject group5 = null;
		GameObject group6 = null;
		GameObject group7 = null;
		GameObject group8 = null;
		GameObject group9 = null;
		GameObject group10 = null;
		if (oTimer <= 0)
		{
			// A set is spawned only while the last one is at most 500 units ahead. With oz at -500
			// and the player at -10, -490 >= -500, so oz becomes -1000 and a set appears there.
			if (oz - Movement.playerz >= -500)
			{
				oz -= 500;
				// The int overload excludes 11, so o is 1 to 10 and picks one of the ten prefabs.
				o = UnityEngine.Random.Range(1, 11);
				Debug.Log("O" + o);
				obstacleposition = new Vector3(0, 0.175f, oz);
				if (o == 1)
				{
					group1 = (GameObject)UnityEngine.Object.Instantiate(oset1, obstacleposition, transform.rotation);
				}
				if (o == 2)
				{
					group2 = (GameObject)UnityEngine.Object.Instantiate(oset2, obstacleposition, transform.rotation);
				}
				if (o == 3)
				{
					group3 = (GameObject)UnityEngine.Object.Instantiate(oset3, obstacleposition, transform.rotation);
				}
				if (o == 4)
				{
					group4 = (GameObject)UnityEngine.Object.Instantiate(oset4, obstacleposition, transform.rotation);
				}
				if (o == 5)
				{
					group5 = (GameObject)UnityEngine.Object.Instantiate(oset5, obstacleposition, transform.rotation);
				}
				if (o == 6)
				{
					group6 = (GameObject)UnityEngine.Object.Instantiate(oset6, obstacleposition, transform.rotation);
				}
				if (o == 7)
				{
					group7 = (GameObject)UnityEngine.Object.Instantiate(oset7, obstacleposition, transform.rotation);
				}
				if (o == 8)
				{
					group8 = (GameObject)UnityEngine.Object.Instantiate(oset8, obstacleposition, transform.rotation);
				}
				if (o == 9)
				{
					group9 = (GameObject)UnityEngine.Object.Instantiate(oset9, obstacleposition, transform.rotation);
				}
				if (o == 10)
				{
					group10 = (GameObject)UnityEngine.Object.Instantiate(oset10, obstacleposition, transform.rotation);
				}
			}
			// The kept speed, which Pcollision hands to Movement every unboosted frame, grows by
			// 0.002 per tick until it reaches at least 0.21, at most one step past it.
			if (Pcollision.speed < 0.21f)
			{
				Pcollision.speed += 0.002f;
			}
			// The timer restarts even when no set was spawned, so the speed step still happens
			// once per tick.
			oTimer = 40;
		}
		if (de == 1)
		{
			// These locals only refer to a set spawned earlier in this same call.
			UnityEngine.Object.Destroy(group1);
            UnityEngine.Object.Destroy(group2);
            UnityEngine.Object.Destroy(group3);
            UnityEngine.Object.Destroy(group4);
            UnityEngine.Object.Destroy(group5);
            UnityEngine.Object.Destroy(group6);
            UnityEngine.Object.Destroy(group7);
            UnityEngine.Object.Destroy(group8);
            UnityEngine.Object.Destroy(group9);
            UnityEngine.Object.Destroy(group10);
            UnityEngine.Object.Destroy(gameObject);
			Loading.load = 1;
			Debug.Log("Destroying");
			// LoadLevel switches scenes by name, and de stays 1 until Start clears it again.
			Application.LoadLevel("Gameover");
		}
	}
}
