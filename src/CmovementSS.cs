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
		// Resets the shared player z the camera follows, so a scene load does not inherit the
		// previous run's value.
		MovementSS.playerz = 24.4f;
		int tmp0 = 0;
		{
			Quaternion local = transform.rotation;
			float tmp1;
			local.x = tmp1 = tmp0;
			Quaternion tmp2;
			transform.rotation = tmp2 = local;
		}
		// Starts the shake swinging in the positive direction; r and l are mutually exclusive
		// direction flags.
		r = 1;
	}

	/// <summary>
	/// Runs in LateUpdate so it reads the player z after MovementSS has moved for this frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		// While a boost is active the camera sits 2.3 ahead instead of 2.15, widening the gap
		// slightly.
		if (Pcollision.boostTimer <= 0)
		{
			{
				Vector3 local = transform.position;
				float tmp3;
				local.z = tmp3 = MovementSS.playerz + 2.15f;
				Vector3 tmp4;
				transform.position = tmp4 = local;
			}
		}
		else
		{
			{
				Vector3 local0 = transform.position;
				float tmp7;
				local0.z = tmp7 = MovementSS.playerz + 2.3f;
				Vector3 tmp8;
				transform.position = tmp8 = local0;
			}
		}
		if (shake == 1)
		{
			// Flips direction at plus or minus 0.03 on the rotation's x component, so the swing
			// oscillates between those bounds in steps of 0.02.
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
			// Writes the quaternion x component directly; the rotation is not renormalised, so
			// keep the offsets small.
			if (r == 1)
			{
				float value = transform.rotation.x + 0.02f;
				{
					Quaternion local1 = transform.rotation;
					float tmp9;
					local1.x = tmp9 = value;
					Quaternion tmp10;
					transform.rotation = tmp10 = local1;
				}
			}
			if (l == 1)
			{
				float value0 = transform.rotation.x - 0.02f;
				{
					Quaternion local2 = transform.rotation;
					float tmp11;
					local2.x = tmp11 = value0;
					Quaternion tmp12;
					transform.rotation = tmp12 = local2;
				}
			}
			// The shake lasts shaketimer frames, not seconds: 30 from a hit gives about 29 frames
			// of swing before x is reset to 0.
			if (shaketimer <= 1)
			{
				shake = 0;
				int tmp13 = 0;
				{
					Quaternion local3 = transform.rotation;
					float tmp14;
					local3.x = tmp14 = tmp13;
					Quaternion tmp15;
					transform.rotation = tmp15 = local3;
				}
			}
			else
			{
				shaketimer -= 1;
				shake = 1;
			}
		}
	}

	public virtual void Main()
	{
	}
}
