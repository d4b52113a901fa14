/*
 * Pins this object's z to 2.15 past Movement.playerz every frame, after Start resets that shared z
 * to 24.4.
 */
using System;
using UnityEngine;

[Serializable]
public class Cmovement : MonoBehaviour
{
	public virtual void Start()
	{
		Movement.playerz = 24.4f;
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.z = Movement.playerz + 2.15f;
		transform.position = position;
	}
}
