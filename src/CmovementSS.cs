/*
 * Keeps this object's z just past MovementSS.playerz, using a 2.3 offset instead of 2.15 while
 * Pcollision.boostTimer is positive. It also rocks the rotation's x component back and forth
 * whenever another script sets the static shake flag and shaketimer. The work runs in LateUpdate,
 * after every Update of the frame.
 */
using System;
using UnityEngine;

[Serializable]
public class CmovementSS : MonoBehaviour
{
	public float r;

	public float l;

	[NonSerialized]
	public static float shake;

	[NonSerialized]
	public static float shaketimer;

	public virtual void Start()
	{
		MovementSS.playerz = 24.4f;
		Quaternion rotation = transform.rotation;
		rotation.x = 0;
		transform.rotation = rotation;
		r = 1;
	}

	public virtual void LateUpdate()
	{
		if (Pcollision.boostTimer <= 0)
		{
			Vector3 position = transform.position;
			position.z = MovementSS.playerz + 2.15f;
			transform.position = position;
		}
		else
		{
			Vector3 position = transform.position;
			position.z = MovementSS.playerz + 2.3f;
			transform.position = position;
		}
		if (shake == 1)
		{
			// r and l choose the direction: x changes by 0.02 per frame and reverses once it
			// passes ±0.03, so it oscillates around zero.
			if (transform.rotation.x > 0.03f)
			{
				l = 1;
				r = 0;
			}
			if (transform.rotation.x < -0.03f)
			{
				l = 0;
				r = 1;
			}
			if (r == 1)
			{
				Quaternion rotation = transform.rotation;
				rotation.x += 0.02f;
				transform.rotation = rotation;
			}
			if (l == 1)
			{
				Quaternion rotation = transform.rotation;
				rotation.x -= 0.02f;
				transform.rotation = rotation;
			}
			// shaketimer counts frames: a value of 30 shakes for 29 frames, then x is reset to 0
			// and the flag clears.
			if (shaketimer <= 1)
			{
				shake = 0;
				Quaternion rotation = transform.rotation;
				rotation.x = 0;
				transform.rotation = rotation;
			}
			else
			{
				shaketimer -= 1;
				shake = 1;
			}
		}
	}
}
