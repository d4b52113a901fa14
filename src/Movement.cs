/*
 * Moves the player along its local y at the shared moveSpeed and switches it between lanes at x =
 * -0.66, 0 and 0.66 from arrow keys or touch swipes. Update also runs the up timer and the timed
 * shield2 power-up, which exists only in level 1705 and is paid from the Shield2 count in
 * PlayerPrefs via Space or a double tap. It publishes the player's position in the statics shield
 * and playerz for other scripts. Start maps the scene name to Stats.level, and while
 * gamescreengui.p is 1 moveSpeed is zeroed and the rest of Update is skipped.
 */
using System;
using UnityEngine;

[Serializable]
public class Movement : MonoBehaviour
{
	/// <summary>
	/// Lane change toward negative x: 1 moves from 0 to -0.66, -1 moves from 0.66 to 0, and 0 means
	/// idle.
	/// </summary>
	public float r;

	/// <summary>
	/// Lane change toward positive x: 1 moves from 0 to 0.66, -1 moves from a negative x back to 0.
	/// </summary>
	public float l;

	[NonSerialized]
	public static float upTimer;

	[NonSerialized]
	public static Vector3 shield;

	[NonSerialized]
	public static int up;

	[NonSerialized]
	public static float score;

	[NonSerialized]
	public static Vector2 startposition;

	[NonSerialized]
	public static Vector2 endposition;

	[NonSerialized]
	public static GameObject ishield2;

	public GameObject shield2pf;

	[NonSerialized]
	public static int shield2;

	[NonSerialized]
	public static float shield2timer;

	/// <summary>
	/// Times of the previous and latest touch start; two starts within doubleTapThreshold seconds
	/// count as a double tap.
	/// </summary>
	public float lastTapTime;

	public float tapTime;

	public float doubleTapThreshold;

	[NonSerialized]
	public static float moveSpeed = 0.15f;

	/// <summary>
	/// Static initializers run in order, so this captures moveSpeed's initial 0.15.
	/// </summary>
	[NonSerialized]
	public static float oldmoveSpeed = moveSpeed;

	[NonSerialized]
	public static float playerz = 24.4f;

	public Movement()
	{
		lastTapTime = -1;
		tapTime = -1;
		doubleTapThreshold = 0.2f;
	}

	public virtual void Start()
	{
		score = 0;
		Debug.Log(Application.loadedLevelName);
		// Scenes Level1 to Level24 set Stats.level to their number; any other scene leaves
		// Stats.level as it was.
		if (Application.loadedLevelName == "Level1")
		{
			Stats.level = 1;
		}
		if (Application.loadedLevelName == "Level2")
		{
			Stats.level = 2;
		}
		if (Application.loadedLevelName == "Level3")
		{
			Stats.level = 3;
		}
		if (Application.loadedLevelName == "Level4")
		{
			Stats.level = 4;
		}
		if (Application.loadedLevelName == "Level5")
		{
			Stats.level = 5;
		}
		if (Application.loadedLevelName == "Level6")
		{
			Stats.level = 6;
		}
		if (Application.loadedLevelName == "Level7")
		{
			Stats.level = 7;
		}
		if (Application.loadedLevelName == "Level8")
		{
			Stats.level = 8;
		}
		if (Application.loadedLevelName == "Level9")
		{
			Stats.level = 9;
		}
		if (Application.loadedLevelName == "Level10")
		{
			Stats.level = 10;
		}
		if (Application.loadedLevelName == "Level11")
		{
			Stats.level = 11;
		}
		if (Application.loadedLevelName == "Level12")
		{
			Stats.level = 12;
		}
		if (Application.loadedLevelName == "Level13")
		{
			Stats.level = 13;
		}
		if (Application.loadedLevelName == "Level14")
		{
			Stats.level = 14;
		}
		if (Application.loadedLevelName == "Level15")
		{
			Stats.level = 15;
		}
		if (Application.loadedLevelName == "Level16")
		{
			Stats.level = 16;
		}
		if (Application.loadedLevelName == "Level17")
		{
			Stats.level = 17;
		}
		if (Application.loadedLevelName == "Level18")
		{
			Stats.level = 18;
		}
		if (Application.loadedLevelName == "Level19")
		{
			Stats.level = 19;
		}
		if (Application.loadedLevelName == "Level20")
		{
			Stats.level = 20;
		}
		if (Application.loadedLevelName == "Level21")
		{
			Stats.level = 21;
		}
		if (Application.loadedLevelName == "Level22")
		{
			Stats.level = 22;
		}
		if (Application.loadedLevelName == "Level23")
		{
			Stats.level = 23;
		}
		if (Application.loadedLevelName == "Level24")
		{
			Stats.level = 24;
		}
	}

	public virtual void Update()
	{
		if (gamescreengui.p == 1)
		{
			moveSpeed = 0;
		}
		if (gamescreengui.p == 0)
		{
			// up stays 1 for 0.5 seconds after an up press or a downward swipe.
			if (upTimer > 0)
			{
				upTimer -= Time.deltaTime;
			}
			if (upTimer <= 0)
			{
				up = 0;
			}
			// shield2timer starts at 15, so s2barh drains from 90 toward 0. When it runs out, the
			// spawned shield is destroyed.
			if (shield2timer > 0)
			{
				shield2timer -= Time.deltaTime;
				gamescreengui.s2barh = shield2timer * 6;
			}
			if (shield2timer <= 0)
			{
				if (shield2 == 1)
				{
					Destroy(ishield2);
					shield2 = 0;
				}
			}
			// Moves a fixed amount per frame, so forward speed depends on frame rate.
			transform.Translate(0, moveSpeed, 0);
			if (Input.GetKeyDown(KeyCode.RightArrow))
			{
				// A lane change starts only when none is in progress. The exact x comparisons hold
				// because each finished move snaps x to 0, 0.66 or -0.66.
				if (r == 0 && l == 0)
				{
					if (GetComponent<Rigidbody>().position.x == 0)
					{
						r = 1;
					}
					if (GetComponent<Rigidbody>().position.x == 0.66f)
					{
						r = -1;
					}
				}
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow))
			{
				if (r == 0 && l == 0)
				{
					if (GetComponent<Rigidbody>().position.x == 0)
					{
						l = 1;
					}
					if (GetComponent<Rigidbody>().position.x < 0)
					{
						l = -1;
					}
				}
			}
			if (Input.GetKeyDown(KeyCode.UpArrow))
			{
				upTimer = 0.5f;
				up = 1;
			}
			if (Input.GetKeyDown(KeyCode.Space))
			{
				// Space spends one stored Shield2 only when no shield is active; the shield lasts
				// 15 seconds.
				if (Stats.level == 1705)
				{
					if (shield2 == 0)
					{
						if (PlayerPrefs.GetFloat("Shield2") > 0)
						{
							ishield2 = (GameObject)Instantiate(shield2pf, GetComponent<Rigidbody>().position, transform.rotation);
							Quaternion rotation = ishield2.transform.rotation;
							rotation.x = 0;
							ishield2.transform.rotation = rotation;
							PlayerPrefs.SetFloat("Shield2", PlayerPrefs.GetFloat("Shield2") - 1);
							shield2 = 1;
							shield2timer = 15;
						}
					}
				}
			}
			shield = GetComponent<Rigidbody>().position;
			// Read after this frame's forward Translate, so playerz already includes it.
			playerz = GetComponent<Rigidbody>().position.z;
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					if (Input.GetTouch(0).phase != TouchPhase.Stationary)
					{
						lastTapTime = tapTime;
						tapTime = Time.time;
						// A tap at 3.00 seconds after one at 2.85 gives 0.15, within 0.2, so it is
						// a double tap.
						if (tapTime - lastTapTime <= doubleTapThreshold)
						{
							if (Stats.level == 1705)
							{
								if (shield2 == 0)
								{
									if (PlayerPrefs.GetFloat("Shield2") > 0)
									{
										ishield2 = (GameObject)Instantiate(shield2pf, GetComponent<Rigidbody>().position, transform.rotation);
										Quaternion rotation = ishield2.transform.rotation;
										rotation.x = 0;
										ishield2.transform.rotation = rotation;
										PlayerPrefs.SetFloat("Shield2", PlayerPrefs.GetFloat("Shield2") - 1);
										shield2 = 1;
										shield2timer = 15;
									}
								}
							}
						}
					}
				}
			}
			// Began sets both swipe ends, Moved updates the end, and Ended classifies the swipe
			// from the difference.
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					startposition = touch.position;
					endposition = touch.position;
				}
				if (touch.phase == TouchPhase.Moved)
				{
					endposition = touch.position;
				}
				if (touch.phase == TouchPhase.Ended)
				{
					// A swipe toward smaller screen x moves the player toward larger x, like the
					// left arrow. For start (300,500) and end (100,480), the drop of 20 is below
					// the 200 sideways distance, so it counts.
					if (startposition.x - endposition.x > 0 && r == 0 && l == 0)
					{
						if (startposition.y - endposition.y < startposition.x - endposition.x)
						{
							if (GetComponent<Rigidbody>().position.x == 0)
							{
								l = 1;
							}
							if (GetComponent<Rigidbody>().position.x < 0)
							{
								l = -1;
							}
						}
					}
					if (startposition.x - endposition.x < 0 && r == 0 && l == 0)
					{
						// A swipe toward larger screen x acts like the right arrow when the
						// vertical drop is less than the sideways distance.
						if (startposition.y - endposition.y < endposition.x - startposition.x)
						{
							Debug.Log("position set6");
							if (GetComponent<Rigidbody>().position.x == 0)
							{
								r = 1;
							}
							if (GetComponent<Rigidbody>().position.x == 0.66f)
							{
								r = -1;
							}
						}
					}
					// A downward finger move of more than 10 pixels that exceeds the leftward
					// distance sets up for 0.5 seconds, like the up arrow.
					if (startposition.y - endposition.y > 10)
					{
						if (startposition.y - endposition.y > startposition.x - endposition.x)
						{
							Debug.Log("Down swipe");
							upTimer = 0.5f;
							up = 1;
						}
					}
				}
			}
			if (r == 1)
			{
				// Each frame moves 0.15 and snaps on reaching the target: from 0 the steps are
				// -0.15, -0.30, -0.45, -0.60, then -0.75, which snaps to -0.66.
				Vector3 position = GetComponent<Rigidbody>().transform.position;
				position.x -= 0.15f;
				GetComponent<Rigidbody>().transform.position = position;
				if (GetComponent<Rigidbody>().transform.position.x <= -0.66f)
				{
					r = 0;
					position = GetComponent<Rigidbody>().transform.position;
					position.x = -0.66f;
					GetComponent<Rigidbody>().transform.position = position;
				}
			}
			if (r == -1)
			{
				// From 0.66 the steps are 0.51, 0.36, 0.21, 0.06, then -0.09, which snaps to 0.
				Vector3 position = GetComponent<Rigidbody>().transform.position;
				position.x -= 0.15f;
				GetComponent<Rigidbody>().transform.position = position;
				if (GetComponent<Rigidbody>().transform.position.x <= 0)
				{
					r = 0;
					position = GetComponent<Rigidbody>().transform.position;
					position.x = 0;
					GetComponent<Rigidbody>().transform.position = position;
				}
			}
			if (l == 1)
			{
				Vector3 position = GetComponent<Rigidbody>().transform.position;
				position.x += 0.15f;
				GetComponent<Rigidbody>().transform.position = position;
				if (GetComponent<Rigidbody>().transform.position.x >= 0.66f)
				{
					l = 0;
					position = GetComponent<Rigidbody>().transform.position;
					position.x = 0.66f;
					GetComponent<Rigidbody>().transform.position = position;
				}
			}
			if (l == -1)
			{
				Vector3 position = GetComponent<Rigidbody>().transform.position;
				position.x += 0.15f;
				GetComponent<Rigidbody>().transform.position = position;
				if (GetComponent<Rigidbody>().transform.position.x >= 0)
				{
					l = 0;
					position = GetComponent<Rigidbody>().transform.position;
					position.x = 0;
					GetComponent<Rigidbody>().transform.position = position;
				}
			}
		}
	}

	public virtual void OnApplicationPause()
	{
		// Sets the pause flag, which makes Update zero moveSpeed and skip input and movement.
		gamescreengui.p = 1;
		Debug.Log("paused");
	}
}
