/*
 * Handles the player's trigger contacts and the timers and score that follow from them.
 * OnTriggerEnter branches on the other object's tag: obstacles cost health unless a shield absorbs
 * them, pickups grant health, score, money, boosts, an enemy freeze, a shield or a multiplier, and
 * finish loads LevelComplete. While gamescreengui.p is 0, Update adds x plus scorex to score each
 * frame, winds down each timer and undoes its effect on expiry, and at zero health can load
 * Gameover.
 */
using UnityEngine;

public class Pcollision : MonoBehaviour {

		/// <summary>
		/// Starts at 3 and is put back to 3 on finish or game over; health pickups add one with no
		/// upper limit.
		/// </summary>
		public static int health=3;
		public static float speed=.15f;
		public static float boostTimer;
		public static float stopTimer;
		public static float xTimer;
		public static float shieldTimer;
		public static float upTimer;

		public static float speedSS = .5f;

		/// <summary>
		/// Per-frame score increment; Update sets it to 0.3, or 6 at Stats.level 1705, whenever
		/// xTimer is not positive.
		/// </summary>
		public static float x=.5f;
		
		public GameObject shieldpf;
		public GameObject shield32;

		public static Vector3 shield;

		public static int s;

		public static int money;

		public GameObject instance;

		public static float score;
		public static float scorex;

		public GameObject shatter1;
		public GameObject shatter2;
		public GameObject eshatter;

		void Start()
		{
			Erunner.de = 0;
			gamescreengui.p = 0;
			speed= .15f;
			speedSS = .5f;
			money = 0;

			x=1;
						score = 0;
						scorex = 0;

						if(PlayerPrefs.GetFloat("add1health")>0||PlayerPrefs.GetFloat("scorepickup")>0||PlayerPrefs.GetFloat("add2health")>0)
						{
							gamescreengui.p = 1;
							gamescreengui.pu = 1;
						}
		}

		void OnTriggerEnter(Collider trigger)
		{ 
		if(trigger.gameObject.CompareTag("obstacle"))
		{
			Handheld.Vibrate ();
				Destroy (trigger.gameObject);

				GameObject inshatter1 = Instantiate (shatter1, trigger.transform.position, transform.rotation) as GameObject;
				Quaternion rotation = inshatter1.transform.rotation;
				rotation.x = 0;
				inshatter1.transform.rotation = rotation;

				// With no pickup shield, an active second shield absorbs the hit and is destroyed;
				// otherwise health drops by one but never below 0.
				if(s==0)
				{
					if(Movement.shield2==0)
							if(health>0)
							health-=1;
						if(Movement.shield2==1)
						{
							Destroy(Movement.ishield2);
							Movement.shield2=0;
						}
				}
			
		}

		// obstacle2 counts only while neither movement script has up set, so it is ignored during
		// a jump.
		if(trigger.gameObject.CompareTag("obstacle2") && Movement.up==0 && MovementSS.up==0)
		{
				Destroy (trigger.gameObject);
				Handheld.Vibrate ();
				GameObject inshatter2 = Instantiate (shatter2, trigger.transform.position, transform.rotation) as GameObject;
				Quaternion rotation = inshatter2.transform.rotation;
				rotation.x = 0;
				inshatter2.transform.rotation = rotation;

				if(s==0)
				{
					if(Movement.shield2==0)
						if(health>0)
							health-=1;
						if(Movement.shield2==1)
						{
							Destroy(Movement.ishield2);
							Movement.shield2=0;
						}
				}
		}

		if(trigger.gameObject.CompareTag("health"))
		{
			Destroy (trigger.gameObject);
			health+=1;
		}

		if(trigger.gameObject.CompareTag("enemy"))
		{
				Handheld.Vibrate ();
				Destroy (trigger.gameObject);

				GameObject einshatter = Instantiate (eshatter, trigger.transform.position, transform.rotation) as GameObject;
				Quaternion rotation = einshatter.transform.rotation;
				rotation.x = 0;
				einshatter.transform.rotation = rotation;

				rotation = einshatter.transform.rotation;
				rotation.z = 180;
				einshatter.transform.rotation = rotation;

				score += 1000;
				
				if(Stats.level==606)
				{
					score += 5000;
					money+=25;
				}
		}

		if(trigger.gameObject.CompareTag("tboost"))
		{
				Destroy (trigger.gameObject);

				// Saves the old speed before adding 0.12; when boostTimer runs out, Update resets
				// Movement.moveSpeed to speed instead.
				Movement.oldmoveSpeed = Movement.moveSpeed;
				Movement.moveSpeed += .12f;

				if(Stats.level==606)
					MovementSS.moveSpeed = .53f;
						else
					MovementSS.moveSpeed = .75f;
				

				if(MovementSS.ss <= 0)
						boostTimer = 2;
						else
						boostTimer = 1.2f;

			score += 500;
		}

		if(trigger.gameObject.CompareTag("stop"))
		{
			Destroy (trigger.gameObject);

			// Freezes Emovement for 1.6 s; Update copies oldeSpeed back every frame once stopTimer
			// is not positive.
			Emovement.eSpeed = 0;

			stopTimer=1.6f;
		}

		if(trigger.gameObject.CompareTag("shield"))
		{
			Destroy (trigger.gameObject);

			// Ship values below 2 use shieldpf, 2 and 3 use shield32; any other value spawns
			// nothing but still starts the 5 s shield.
			if(PlayerPrefs.GetFloat("Ship") < 2)
			instance = Instantiate (shieldpf, GetComponent<Rigidbody>().position, transform.rotation) as GameObject;

			if(PlayerPrefs.GetFloat("Ship")==2)
			instance = Instantiate (shield32, GetComponent<Rigidbody>().position, transform.rotation) as GameObject;
				
			if(PlayerPrefs.GetFloat("Ship")==3)
			instance = Instantiate (shield32, GetComponent<Rigidbody>().position, transform.rotation) as GameObject;

				shieldTimer = 5;
				s =1;
		}

		if(trigger.gameObject.CompareTag("2x"))
		{
					Destroy (trigger.gameObject);
					// Stacks: from 0.3, one pickup gives 0.6 and a second within 5 s gives 1.2,
					// each resetting xTimer to 5.
					x*= 2;
					xTimer = 5;
		}

		if(trigger.gameObject.CompareTag("finish"))
		{
					Movement.moveSpeed = .15f;
					health =3;
					boostTimer=0;
					stopTimer=0;
					xTimer=0;
					Movement.shield2timer=0;
					shieldTimer=0;
					Erunner.de=1;
					Application.LoadLevel("LevelComplete");
					Loading.load=1;
				Destroy (trigger.gameObject);
		}

		if(trigger.gameObject.CompareTag("money"))
		{
				Destroy (trigger.gameObject);
				money+=1;
				score += 100;
		}
			
	}

		void Update () 
		{ 
		if(gamescreengui.p==0)
		{
		score = score + x + scorex;

				if(boostTimer>0)
				boostTimer-=Time.deltaTime;
				
				if(boostTimer<=0)
				{
						Movement.moveSpeed = speed;

						if(Stats.level==606)
							MovementSS.moveSpeed = .35f;
						else
							MovementSS.moveSpeed = .5f;
				}
				
				if(stopTimer>0)
				stopTimer-=Time.deltaTime;
				
				if(stopTimer<=0)
				Emovement.eSpeed = Emovement.oldeSpeed;
				
				if(xTimer>0)
				xTimer-=Time.deltaTime;
				
				// Checked every frame, so the 1 set in Start is replaced on the first unpaused
				// frame unless xTimer is still positive.
				if(xTimer<=0)
			if(Stats.level==1705)
				x=6;
				else
				x=.3f;
				
				// The expiry check runs before the decrement, so the shield ends one frame after
				// shieldTimer reaches zero; when rs is 1 the flag clears without destroying
				// instance.
				if(shieldTimer<=0&&s==1)
				{
					if(gamescreengui.rs==0)
					{
					Destroy(instance);
					s =0;
					}
				if(gamescreengui.rs==1)
					{
					
					s =0;
					gamescreengui.rs=0;
					}
				}

				if(shieldTimer>0)
				{
					shieldTimer-=Time.deltaTime;
					// Bar height is 15 per second left, 75 for a fresh 5 s shield.
					gamescreengui.sbarh = shieldTimer*15;
				}
		 		
		 		if(health<=0)
				{
					gamescreengui.p = 1;
				// Without a stored Repair, or below Stats.level 1705, the run ends; otherwise play
				// just stays paused with health at zero or less.
				if(PlayerPrefs.GetFloat("Repair")<=0||Stats.level<1705)
				{

				Erunner.de=1;
				shieldTimer =0;
					Destroy (this.gameObject);
					Movement.moveSpeed=0;
					Movement.moveSpeed = .15f;
					health =3;
					boostTimer=0;
					stopTimer=0;
					xTimer=0;
					Movement.shield2timer=0;
					gamescreengui.p=0;
					speed = .15f;
						Debug.Log ("its not Erunner "+Erunner.de);
					
					if(Stats.level==1705)
					{
						Loading.load=1;
						Erunner.de=1;
					}
					else
						Loading.load=1;

					Application.LoadLevel("Gameover");
				}
				}
		 }
		}

		/// <summary>
		/// Runs before Start, so play is paused from load until Start decides.
		/// </summary>
		void Awake()
		{
			gamescreengui.p = 1;
		}
}
