/*
 * Moves this object along its local y by the static eSpeed each unpaused frame, and ends the run
 * when it touches an object tagged finish. Gameover.e records the outcome: 0 from Start, 1 once
 * the finish is reached. In scene ErunnerSS, oldeSpeed is raised to 0.35 every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Emovement : MonoBehaviour
{
	[NonSerialized]
	public static float eT;

	[NonSerialized]
	public static float eTimer;

	[NonSerialized]
	public static float eSpeed = 0.15f;

	[NonSerialized]
	public static float oldeSpeed = eSpeed;

	public virtual void Start()
	{
		Gameover.e = 0;
		eTimer = 0;
		oldeSpeed = 0.15f;
	}

	public virtual void Update()
	{
		if (Application.loadedLevelName == "ErunnerSS")
		{
			oldeSpeed = 0.35f;
		}
		if (gamescreengui.p == 0)
		{
			if (Stats.level == 606)
			{
				// In level 606 movement halts once ErunnerSS.oz minus the player's z reaches -1024
				// or less.
				if (ErunnerSS.oz - MovementSS.playerz > -1024)
				{
					transform.Translate(0, eSpeed, 0);
				}
				// The object is removed, costing one health, once the player's z falls more than 3
				// below its own.
				if (MovementSS.playerz < transform.position.z - 3)
				{
					Destroy(gameObject);
					Pcollision.health--;
					eTimer = 1;
				}
			}
			else
			{
				transform.Translate(0, eSpeed, 0);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider trigger)
	{
		if (trigger.gameObject.CompareTag("finish"))
		{
			Destroy(gameObject);
			Movement.moveSpeed = 0;
			Application.LoadLevel("Gameover");
			Movement.moveSpeed = 0.15f;
			// These statics outlive the scene change, so the next scene starts from these reset
			// values.
			Pcollision.health = 3;
			Pcollision.boostTimer = 0;
			Pcollision.stopTimer = 0;
			Pcollision.xTimer = 0;
			Pcollision.shieldTimer = 0;
			Movement.shield2timer = 0;
			Gameover.e = 1;
		}
	}
}
