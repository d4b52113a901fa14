/*
 * Runs the trackless mode. Start resets shared state and places a first set at z -1000.
 * OnTriggerEnter deletes obstacle-type objects it touches. Update adds a random set 1000 units
 * further whenever the player comes within 25 units of the last one. There is no timer, so
 * spawning is paced by distance alone, at most one set per frame. Once the static de is 1, Update
 * destroys this object and loads the Gameover scene.
 */
using System;
using UnityEngine;


public class ErunnerSS : MonoBehaviour
{
	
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
	
	public object sTimer;
	
	[NonSerialized]
	public static int oz;
	
	[NonSerialized]
	public static int de;
	
	public Vector3 obstacleposition;
	
	public virtual void Start()
	{
		// Cleared first so that a flag left at 1 by an earlier run does not end this one.
		de = 0;
		Stats.level = 606;
		Pcollision.health = 3;
		oz = -1000;
		obstacleposition = new Vector3(0, 0.175f, oz);
		UnityEngine.Object.Instantiate(oset1, obstacleposition, transform.rotation);
		Pcollision.scorex = 0;
	}
	
	public virtual void OnTriggerEnter(Collider trigger)
	{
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
		// The test is strict. With oz at -1000 and the player at -980, the result is -20 > -25, so
		// a set spawns at -2000; at -970 the result is -30, and nothing spawns yet.
		if (oz - MovementSS.playerz > -25)
		{
			oz -= 1000;
			// Random.Range(1, 11) yields 1 to 10 and picks one of the ten prefabs; only that one
			// local is set.
			o = UnityEngine.Random.Range(1, 11);
			Debug.Log("O" + o);
			obstacleposition = new Vector3(0, 0.175f, oz);
			if (o == 1)
			{
				group1 = (GameObject)UnityEngine.Object.Instantiate(oset1, obstacleposition, oset1.transform.rotation);
			}
			if (o == 2)
			{
				group2 = (GameObject)UnityEngine.Object.Instantiate(oset2, obstacleposition, oset1.transform.rotation);
			}
			if (o == 3)
			{
				group3 = (GameObject)UnityEngine.Object.Instantiate(oset3, obstacleposition, oset1.transform.rotation);
			}
			if (o == 4)
			{
				group4 = (GameObject)UnityEngine.Object.Instantiate(oset4, obstacleposition, oset1.transform.rotation);
			}
			if (o == 5)
			{
				group5 = (GameObject)UnityEngine.Object.Instantiate(oset5, obstacleposition, oset1.transform.rotation);
			}
			if (o == 6)
			{
				group6 = (GameObject)UnityEngine.Object.Instantiate(oset6, obstacleposition, oset1.transform.rotation);
			}
			if (o == 7)
			{
				group7 = (GameObject)UnityEngine.Object.Instantiate(oset7, obstacleposition, oset1.transform.rotation);
			}
			if (o == 8)
			{
				group8 = (GameObject)UnityEngine.Object.Instantiate(oset8, obstacleposition, oset1.transform.rotation);
			}
			if (o == 9)
			{
				group9 = (GameObject)UnityEngine.Object.Instantiate(oset9, obstacleposition, oset9.transform.rotation);
			}
			if (o == 10)
			{
				group10 = (GameObject)UnityEngine.Object.Instantiate(oset10, obstacleposition, oset10.transform.rotation);
			}
		}
		if (de == 1)
		{
			// Only a set spawned earlier in this same call is held in these locals.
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
			// The scene is switched by name, so a scene called Gameover must be included in the
			// build.
			Application.LoadLevel("Gameover");
		}
	}
}
