/*
 * Drives the player's forward run and three-lane steering from keyboard, taps and swipes, and
 * publishes its state in static fields that other scripts read. Start resets score, sets ss to 6
 * and maps the scene name to Stats.level, which then picks moveSpeed. While gamescreengui.p is 0,
 * Update ticks the jump and second-shield timers and moves forward. It then reads input into the
 * lane flags r and l and the jump flag up, and last steps any pending lane change. Pcollision
 * reads up and overwrites moveSpeed during boosts.
 */
using UnityEngine;

public class MovementSS : MonoBehaviour {

		/// <summary>
		/// Lane-change state: 1 moves from centre toward x -0.66, -1 from 0.66 back to 0, 0 when
		/// idle; new lane input waits while r or l is nonzero.
		/// </summary>
		public float r;
		/// <summary>
		/// Mirror of r: 1 moves from centre to 0.66, -1 from a negative x back to 0.
		/// </summary>
		public float l;

		/// <summary>
		/// Forward distance per frame along local y; Pcollision sets 0.53 or 0.75 during a boost
		/// and 0.35 or 0.5 after it.
		/// </summary>
		public static float moveSpeed = 0.5f;
		/// <summary>
		/// Set to 6 in Start; Pcollision gives a 1.2 s boost while it is above 0 and 2 s otherwise.
		/// </summary>
		public static float ss;
		/// <summary>
		/// Seconds left in a jump; up stays 1 until it runs out, and Pcollision ignores obstacle2
		/// hits while up is 1.
		/// </summary>
		public static float upTimer;
		public static Vector3 shield;
		public static float playerx;
		public static int up;
		public static float score;
		public static float scorex;
		public static float playerz = 24.4f;

		/// <summary>
		/// Times of the two latest touches that began; starting at -1 keeps the first tap from
		/// counting as a double tap.
		/// </summary>
		public float lastTapTime = -1;
		public float tapTime = -1;
		public float doubleTapThreshold = 0.2f;

		public static Vector2 startposition;
		public static Vector2 endposition;

		public static GameObject ishield2;
		public GameObject shield2pf;
		public static int shield2;
		public static float shield2timer;

		
		void Start(){
			score = 0;
			ss = 6;
			Debug.Log (Application.loadedLevelName);
			// Level1 to Level20 map to 1 to 20 and Boss1 to Boss5 to 21 to 25; any other scene
			// name leaves Stats.level as it was.
			if(Application.loadedLevelName=="Level1")
				Stats.level = 1;
			if(Application.loadedLevelName=="Level2")
				Stats.level = 2;
			if(Application.loadedLevelName=="Level3")
				Stats.level = 3;
			if(Application.loadedLevelName=="Level4")
				Stats.level = 4;
			if(Application.loadedLevelName=="Level5")
				Stats.level = 5;
			if(Application.loadedLevelName=="Level6")
				Stats.level = 6;
			if(Application.loadedLevelName=="Level7")
				Stats.level = 7;
			if(Application.loadedLevelName=="Level8")
				Stats.level = 8;
			if(Application.loadedLevelName=="Level9")
				Stats.level = 9;
			if(Application.loadedLevelName=="Level10")
				Stats.level = 10;
			if(Application.loadedLevelName=="Level11")
				Stats.level = 11;
			if(Application.loadedLevelName=="Level12")
				Stats.level = 12;
			if(Application.loadedLevelName=="Level13")
				Stats.level = 13;
			if(Application.loadedLevelName=="Level14")
				Stats.level = 14;
			if(Application.loadedLevelName=="Level15")
				Stats.level = 15;
			if(Application.loadedLevelName=="Level16")
				Stats.level = 16;
			if(Application.loadedLevelName=="Level17")
				Stats.level = 17;
			if(Application.loadedLevelName=="Level18")
				Stats.level = 18;
			if(Application.loadedLevelName=="Level19")
				Stats.level = 19;
			if(Application.loadedLevelName=="Level20")
				Stats.level = 20;
			if(Application.loadedLevelName=="Boss1")
				Stats.level = 21;
			if(Application.loadedLevelName=="Boss2")
				Stats.level = 22;
			if(Application.loadedLevelName=="Boss3")
				Stats.level = 23;
			if(Application.loadedLevelName=="Boss4")
				Stats.level = 24;
			if(Application.loadedLevelName=="Boss5")
				Stats.level = 25;

			if (Stats.level == 606)
				moveSpeed = 0.35f;
						else
				moveSpeed = 0.5f;
		}
		void Update () 
		{ 
		
		// All per-frame logic runs only while gamescreengui.p is 0, which OnApplicationPause and
		// Pcollision set to 1.
		if(gamescreengui.p==0)
		{	
		if(upTimer>0)
				upTimer-=Time.deltaTime;

		if(upTimer<=0)
				up =0;

				if (shield2timer > 0) {
						shield2timer -= Time.deltaTime;
						// The bar height is six units per second left, so 90 when a 15 s shield
						// starts.
						gamescreengui.s2barh = shield2timer*6;
				}

			if (shield2timer <= 0 && shield2 == 1) {
					Destroy(ishield2);
					shield2 = 0;
			}

			// Moves a fixed amount per frame, not scaled by Time.deltaTime, so speed follows the
			// frame rate.
			transform.Translate (0, moveSpeed, 0); 
			
		
			
			// Exact equality holds because each finished lane change snaps x to exactly -0.66, 0
			// or 0.66; at -0.66 the right key does nothing.
			if (Input.GetKeyDown (KeyCode.RightArrow) && r == 0 && l == 0)
			{
						if(GetComponent<Rigidbody>().position.x == 0)
							r = 1;
						if(GetComponent<Rigidbody>().position.x == 0.66f)
							r = -1;
			}
		
			// From centre, left heads to 0.66; from any negative x it heads back to 0; at 0.66
			// nothing happens.
			if (Input.GetKeyDown (KeyCode.LeftArrow) && r == 0 && l == 0)
				{
						if(GetComponent<Rigidbody>().position.x == 0)
							l = 1;
						if(GetComponent<Rigidbody>().position.x < -0.0f)
							l = -1;
			}

			if (Input.GetKeyDown (KeyCode.UpArrow))
				{ 
				upTimer = 0.35f;
				up =1;
				}

			// Spending one stored Shield2 needs Stats.level 1705, no active second shield and a
			// stored count above 0.
			if(Input.GetKeyDown (KeyCode.Space) && Stats.level == 1705)
			{
				if(shield2==0)
				if(PlayerPrefs.GetFloat ("Shield2")>0)
				{
						ishield2 = Instantiate (shield2pf, GetComponent<Rigidbody>().position, transform.rotation) as GameObject;
						Quaternion rotation = ishield2.transform.rotation;
						rotation.x = 0;
						ishield2.transform.rotation = rotation;
						PlayerPrefs.SetFloat ("Shield2", (PlayerPrefs.GetFloat("Shield2") - 1));
						shield2=1;
						shield2timer=15;
				}
			}


			shield = GetComponent<Rigidbody>().position;

			

			playerz = GetComponent<Rigidbody>().position.z;
			playerx = GetComponent<Rigidbody>().position.x;
		
		if (Input.touchCount > 0)
		if (Input.GetTouch (0).phase == TouchPhase.Began)
		if (Input.GetTouch (0).phase != TouchPhase.Stationary) {
					lastTapTime = tapTime;
					tapTime = Time.time;
			
					// A double tap is two began touches at most 0.2 s apart, e.g. taps at 3.00 and
					// 3.15 s give 0.15 and qualify.
					if (tapTime - lastTapTime <= doubleTapThreshold)
						if (Stats.level == 1705) 
						if (shield2 == 0)
						if (PlayerPrefs.GetFloat ("Shield2") > 0) {
								ishield2 = Instantiate (shield2pf, GetComponent<Rigidbody>().position, transform.rotation) as GameObject;
								Quaternion rotation = ishield2.transform.rotation;
								rotation.x = 0;
								ishield2.transform.rotation = rotation;
								PlayerPrefs.SetFloat ("Shield2", (PlayerPrefs.GetFloat ("Shield2") - 1));
								shield2 = 1;
								shield2timer = 15;
						}
				
		}
			// One start and end pair is kept for all touches; Began resets both and Ended
			// classifies the stroke.
			foreach (Touch touch    in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					startposition = touch.position;
					endposition = touch.position;
				}
				if (touch.phase == TouchPhase.Moved)
					endposition = touch.position;

			
				if (touch.phase == TouchPhase.Ended) {
					// Left swipe: the finger moved left and dropped less than it moved sideways,
					// e.g. start (300,200), end (100,180) gives 200 left and 20 down.
					if (startposition.x - endposition.x > 0 && r == 0 && l == 0)
						if (startposition.y - endposition.y < startposition.x - endposition.x) //left swipe
						{
							if (GetComponent<Rigidbody>().position.x == 0)
								l = 1;
							if (GetComponent<Rigidbody>().position.x < -0.0f)
								l = -1;
						}
					if (startposition.x - endposition.x < 0 && r == 0 && l == 0)
						if (startposition.y - endposition.y < endposition.x - startposition.x) { //right swipe
							Debug.Log ("position set6");
							if (GetComponent<Rigidbody>().position.x == 0)
								r = 1;
							if (GetComponent<Rigidbody>().position.x == 0.66f)
								r = -1;
						}
					// Touch y grows upward, so a drop above 10 pixels that also exceeds the
					// leftward travel counts as a down swipe and starts a 0.5 s jump.
					if (startposition.y - endposition.y > 10)
						if (startposition.y - endposition.y > startposition.x - endposition.x) { //down swipe
							Debug.Log ("Down swipe");
							upTimer = 0.5f;
							up = 1;
						}
				}}
			
			// From 0 the body steps -0.15 per frame: -0.15, -0.30, -0.45, -0.60, -0.75, then snaps
			// to -0.66 and clears r, five frames in all.
			if(r==1)
			{
				GetComponent<Rigidbody>().transform.position =  new Vector3(GetComponent<Rigidbody>().transform.position.x - .15f, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				if(GetComponent<Rigidbody>().transform.position.x <= -.66f)
			        {
					r=0;
					GetComponent<Rigidbody>().transform.position =  new Vector3(-.66f, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				}
			}

			// From 0.66: 0.51, 0.36, 0.21, 0.06, -0.09, then snaps to 0.
			if(r==-1)
			{
				GetComponent<Rigidbody>().transform.position =  new Vector3(GetComponent<Rigidbody>().transform.position.x - .15f, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				if(GetComponent<Rigidbody>().transform.position.x <= 0f)
			        {
					r=0;
					GetComponent<Rigidbody>().transform.position =  new Vector3(0, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				}
			}
			
			
			if(l==1)
			{
				GetComponent<Rigidbody>().transform.position =  new Vector3(GetComponent<Rigidbody>().transform.position.x + .15f, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				if(GetComponent<Rigidbody>().transform.position.x >= .66f)
			        {
					l=0;
					GetComponent<Rigidbody>().transform.position =  new Vector3(.66f, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				}
			}

			if(l==-1)
			{
				GetComponent<Rigidbody>().transform.position =  new Vector3(GetComponent<Rigidbody>().transform.position.x + .15f, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				if(GetComponent<Rigidbody>().transform.position.x >= 0)
			        {
					l=0;
					GetComponent<Rigidbody>().transform.position =  new Vector3(0, GetComponent<Rigidbody>().transform.position.y, GetComponent<Rigidbody>().transform.position.z);
				}
			}
	}
	}
		/// <summary>
		/// Setting p halts this Update and Pcollision.Update until p returns to 0.
		/// </summary>
		void OnApplicationPause() 
		{
				gamescreengui.p = 1;
				Debug.Log ("paused");
		}
		
}
