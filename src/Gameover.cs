/*
 * Game-over screen that totals a run, saves results and sends the player to a retry, campaign or
 * home scene. Start resets the shared movement statics. For level codes 1705 and 606, Start also
 * scales Pcollision.score by a completion-based multiplier into finalscore, stores a new high
 * score and adds the run's money. Update then counts Pcollision.score up toward finalscore every
 * frame, so the score OnGUI draws animates. Every OnGUI button zeroes Pcollision.score, destroys
 * this object and loads a scene chosen from Stats.level.
 */
using UnityEngine;

public class Gameover : MonoBehaviour {

	
	public GUIStyle bg;
	public GUIStyle title;
	public GUIStyle back;
	public GUIStyle home;
	public GUIStyle retry;
	public GUIStyle scoren;
	public GUIStyle score;
	public GUIStyle money;
	public GUIStyle moneyn;

	/// <summary>
	/// Target that Update moves Pcollision.score toward; for other level codes Start leaves it at
	/// whatever value it already holds.
	/// </summary>
	public float finalscore;
	public float bonus;
	/// <summary>
	/// When e equals 1, OnGUI adds an "Enemies Escaped" label.
	/// </summary>
	static public float e;

	public void Start () {
		// Puts the shared static state of the movement and runner scripts back to these starting
		// values for the next scene.
		Erunner.de=0;
		Movement.playerz=100;
		MovementSS.playerz=100;
		MovementSS.ss=0;

		if(Stats.level==1705){
			finalscore=Pcollision.score;
			bonus=0;

			// Multiplier tiers by levels completed: below 10 none, 10–19 ×1.25, 20 and up ×1.5;
			// e.g. score 1000 gives 1250 with bonus 250, or 1500 with bonus 500, so bonus equals
			// finalscore minus score.
			if(PlayerPrefs.GetFloat("levelscomplete")>=10 && PlayerPrefs.GetFloat("levelscomplete")<20){
				finalscore=Pcollision.score*1.25f;
				bonus=Mathf.Round(Pcollision.score/4);
			}else if(PlayerPrefs.GetFloat("levelscomplete")>=20){
				finalscore=Pcollision.score*1.5f;
				bonus=Mathf.Round(Pcollision.score/2);
			}

			// The rounded total is stored only when it beats the saved value; a tie writes
			// nothing.
			if(Mathf.Round(finalscore)>PlayerPrefs.GetFloat("erunnerscore")){
				PlayerPrefs.SetFloat("erunnerscore",Mathf.Round(finalscore));
			}
			// Money is added unscaled; the multiplier affects only the score.
			PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")+Pcollision.money);
		}

		// Same scoring as above, but the high score goes to its own key.
		if(Stats.level==606){
			finalscore=Pcollision.score;
			bonus=0;

			if(PlayerPrefs.GetFloat("levelscomplete")>=10 && PlayerPrefs.GetFloat("levelscomplete")<20){
				finalscore=Pcollision.score*1.25f;
				bonus=Mathf.Round(Pcollision.score/4);
			}else if(PlayerPrefs.GetFloat("levelscomplete")>=20){
				finalscore=Pcollision.score*1.5f;
				bonus=Mathf.Round(Pcollision.score/2);
			}

			if(Mathf.Round(finalscore)>PlayerPrefs.GetFloat("erunnerSSscore")){
				PlayerPrefs.SetFloat("erunnerSSscore",Mathf.Round(finalscore));
			}
			PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")+Pcollision.money);
		}

		// Fonts scale with screen width; on a 1080-pixel-wide screen this gives 54 and 60.
		score.fontSize=Screen.width/20;
		scoren.fontSize=Screen.width/20;
		moneyn.fontSize=Screen.width/18;
		gamescreengui.pu=0;
	}





	/// <summary>
	/// Every rectangle is a fraction of the screen size, so the layout scales to any resolution.
	/// </summary>
	void OnGUI () {
		//background images
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",bg);
		//title image
		GUI.Label(new Rect(0,Screen.height/38.4f,Screen.width,Screen.height/19.2f),"",title);

		if(e==1)
			GUI.Label(new Rect(Screen.width/5.4f,Screen.height/2.9f,Screen.width/3.6f,Screen.width/7.2f),"Enemies Escaped ",score);
		//retry
		if(GUI.Button(new Rect(Screen.width/2.8f,Screen.height/2,Screen.width/3.6f,Screen.width/3.6f)," ",retry)){
			// Destroy takes effect after this frame, so the reset and scene load below still run.
			Destroy(gameObject);
			Pcollision.score=0;
			gamescreengui.pu=0;
			Resources.UnloadUnusedAssets();
			// Codes 1–20 map to Level1–Level20, 21–25 to Boss1–Boss5, and 1705 and 606 to the two
			// runner scenes; any other code loads nothing, though Loading.load is still set.
			if(Stats.level==1)
				Application.LoadLevel("Level1");
			if(Stats.level==2)
				Application.LoadLevel("Level2");
			if(Stats.level==3)
				Application.LoadLevel("Level3");
			if(Stats.level==4)
				Application.LoadLevel("Level4");
			if(Stats.level==5)
				Application.LoadLevel("Level5");
			if(Stats.level==6)
				Application.LoadLevel("Level6");
			if(Stats.level==7)
				Application.LoadLevel("Level7");
			if(Stats.level==8)
				Application.LoadLevel("Level8");
			if(Stats.level==9)
				Application.LoadLevel("Level9");
			if(Stats.level==10)
				Application.LoadLevel("Level10");
			if(Stats.level==11)
				Application.LoadLevel("Level11");
			if(Stats.level==12)
				Application.LoadLevel("Level12");
			if(Stats.level==13)
				Application.LoadLevel("Level13");
			if(Stats.level==14)
				Application.LoadLevel("Level14");
			if(Stats.level==15)
				Application.LoadLevel("Level15");
			if(Stats.level==16)
				Application.LoadLevel("Level16");
			if(Stats.level==17)
				Application.LoadLevel("Level17");
			if(Stats.level==18)
				Application.LoadLevel("Level18");
			if(Stats.level==19)
				Application.LoadLevel("Level19");
			if(Stats.level==20)
				Application.LoadLevel("Level20");
			if(Stats.level==21)
				Application.LoadLevel("Boss1");
			if(Stats.level==22)
				Application.LoadLevel("Boss2");
			if(Stats.level==23)
				Application.LoadLevel("Boss3");
			if(Stats.level==24)
				Application.LoadLevel("Boss4");
			if(Stats.level==25)
				Application.LoadLevel("Boss5");


			if(Stats.level==1705)
				Application.LoadLevel("Erunner");
			if(Stats.level==606)
				Application.LoadLevel("ErunnerSS");


			Loading.load=1;
			
		}

		// Stats panel for the two runner modes only.
		if(Stats.level==1705 || Stats.level==606){
			GUI.Label(new Rect(Screen.width/4.2f,Screen.height/6.4f,Screen.width/3.6f,Screen.width/7.2f),"Score  ",score);
			// Shows the live Pcollision.score, which Update is still counting up, not finalscore.
			GUI.Label(new Rect(Screen.width/1.8f,Screen.height/6.4f,Screen.width/3.6f,Screen.width/7.2f)," " +Mathf.Round(Pcollision.score),scoren);

			GUI.Label(new Rect(Screen.width/4.2f,Screen.height/4.8f,Screen.width/3.6f,Screen.width/7.2f),"Bonus  ",score);
			// The bonus figure appears only from 10 completed levels on; below that only the
			// caption is drawn.
			if(PlayerPrefs.GetFloat("levelscomplete")>=10 && PlayerPrefs.GetFloat("levelscomplete")<20){
				GUI.Label(new Rect(Screen.width/1.8f,Screen.height/4.8f,Screen.width/3.6f,Screen.width/7.2f)," " +bonus,scoren);
			}else if(PlayerPrefs.GetFloat("levelscomplete")>=20){
				GUI.Label(new Rect(Screen.width/1.8f,Screen.height/4.8f,Screen.width/3.6f,Screen.width/7.2f)," " +bonus,scoren);
			}

			GUI.Label(new Rect(Screen.width/7.2f,Screen.height/2.9f,Screen.width/3.6f,Screen.width/7.2f),"Highscore  ",score);
			// Picks the high-score key that matches the mode Start saved to.
			if(Stats.level==1705)
				GUI.Label(new Rect(Screen.width/1.8f,Screen.height/2.9f,Screen.width/3.6f,Screen.width/7.2f)," " +PlayerPrefs.GetFloat("erunnerscore"),scoren);
			else
				GUI.Label(new Rect(Screen.width/1.8f,Screen.height/2.9f,Screen.width/3.6f,Screen.width/7.2f)," " +PlayerPrefs.GetFloat("erunnerSSscore"),scoren);


			GUI.Label(new Rect(Screen.width/2.88f,Screen.height/2.4f,Screen.width/10.8f,Screen.width/10.8f)," ",money);
			GUI.Label(new Rect(Screen.width/2.16f,Screen.height/2.4f,Screen.width/10.8f,Screen.width/10.8f)," " +Pcollision.money,moneyn);
		}
		//back
		if(GUI.Button(new Rect(Screen.width/21.6f,Screen.height/1.37f,Screen.width/3.6f,Screen.width/7.2f),"",back)){
			Destroy(gameObject);
			Pcollision.score=0;
			Application.LoadLevel("Campaign");
			Loading.load=1;
		}
		//home
		if(GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.37f,Screen.width/3.6f,Screen.width/7.2f),"",home)){
			Destroy(gameObject);
			Pcollision.score=0;
			Application.LoadLevel("Homescreen");
			Loading.load=1;
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Count-up step: from 1000 toward 1250 the score goes 1100, 1200, then 1300, which the clamp
	/// below pulls back to 1250 in the same frame.
	/// </summary>
	void Update () {
		if(Pcollision.score<finalscore)
			Pcollision.score+=100;
		if(Pcollision.score>finalscore)
			Pcollision.score=finalscore;

		// Escape loads Homescreen directly and leaves Pcollision.score as it is.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("Homescreen");
		}
	}
}
