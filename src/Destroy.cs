/*
 * Removes the object it sits on once Erunner.de is 1, or when it is more than 100 units past the
 * player on z. While MovementSS.ss is positive, track-tagged objects are spared.
 */
using System;
using UnityEngine;


public class Destroy : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void LateUpdate()
	{
		if (Erunner.de == 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (MovementSS.ss > 0)
		{
			if (gameObject.CompareTag("track"))
			{
			}
			else
			{
				if (transform.position.z - 100 > MovementSS.playerz)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
			}
		}
		else
		{
			if (transform.position.z - 100 > Movement.playerz)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
}
