/*
 * Main menu. Start resets the shared movement statics, clears Stats.level, caches button geometry
 * and turns sound on at first launch. OnGUI draws mode buttons that load a scene and set
 * Loading.load and Erunner.de to 1, shows the saved runner high scores, and toggles the saved
 * volume. Update quits on Escape.
 */
using UnityEngine;

public class Home : MonoBehaviour {
	
	public GUIStyle bg;
	public GUIStyle title;
	public GUIStyle score;
	public GUIStyle scoress;
	public GUIStyle erun;
	public GUIStyle sonic;
	public GUIStyle camp;
	public GUIStyle shop;
	public GUIStyle ship;
	public GUIStyle v0;
	public GUIStyle v1;

	public float bwidth;
	public float bheight;
	public float bx;
	public float v;

	public void Start () {
		Erunner.de=0;
		Movement.playerz=100;
		MovementSS.playerz=100;
		MovementSS.ss=0;

		// Clears the level code that the game-over screen uses to choose a retry scene.
		Stats.level=0;

		v=PlayerPrefs.GetFloat("volume");
		// Button geometry; on a 1080×1920 screen this gives bwidth 500, bheight 125 and bx 60.
		bwidth=Screen.width/2.16f;
		bheight=Screen.height/15.36f;
		bx=Screen.width/18;

		// The cast truncates: 1080/19.6 is about 55.1, so the size is 55.
		score.fontSize=(int)(Screen.width/19.6f);
		scoress.fontSize=(int)(Screen.width/19.6f);

		// A zero level1score with no saved volume is taken as a first launch, and sound is turned
		// on by default.
		if(PlayerPrefs.GetFloat("level1score")==0 && !PlayerPrefs.HasKey("volume")){
			PlayerPrefs.SetFloat("volume",1);
			v=1;
		}
		Debug.Log("volume  "+PlayerPrefs.GetFloat("volume"));
	}



	
	void OnGUI () {
		GUI.Label(new Rect(0,Screen.height/25.6f,Screen.width,Screen.height/12.8f)," ",title);



		if(GUI.Button(new Rect(bx,Screen.height/5.5f,bwidth,bheight)," ",camp)){
			Resources.UnloadUnusedAssets();
			Destroy(gameObject);
			Application.LoadLevel("Campaign");
			Loading.load=1;
			// LoadLevel does not switch scenes until later, so these assignments after it still
			// run.
			Erunner.de=1;
		}

		if(GUI.Button(new Rect(bx,Screen.height/3.34f,bwidth,bheight)," ",erun)){
			Resources.UnloadUnusedAssets();
			Destroy(gameObject);
			Application.LoadLevel("Erunner");
			Loading.load=1;
			Erunner.de=1;
		}
		GUI.Label(new Rect(Screen.width/1.8f,Screen.height/3.2f,bwidth,bheight/3)," " +PlayerPrefs.GetFloat("erunnerscore"),score);
		


		if(GUI.Button(new Rect(bx,Screen.height/2.4f,bwidth,bheight)," ",sonic)){
			Resources.UnloadUnusedAssets();
			Destroy(gameObject);
			Application.LoadLevel("ErunnerSS");
			Loading.load=1;
			Erunner.de=1;
		}
		GUI.Label(new Rect(Screen.width/1.8f,Screen.height/2.32f,bwidth,bheight/3)," " +PlayerPrefs.GetFloat("erunnerSSscore"),scoress);
		


		if(GUI.Button(new Rect(bx,Screen.height/1.78f,bwidth,bheight)," ",ship)){
			Destroy(gameObject);
			Application.LoadLevel("ShipShop");
			Loading.load=1;
			Erunner.de=1;
		}
		if(GUI.Button(new Rect(bx,Screen.height/1.5f,bwidth,bheight)," ",shop)){
			Destroy(gameObject);
			Application.LoadLevel("Shop");
			Loading.load=1;
			Erunner.de=1;
		}





		// The volume toggle uses v. At 0 only the v0 button shows, and clicking it turns sound on.
		// At 1 both buttons show, and either one turns sound off. Any other saved value shows no
		// volume button.
		if(v==0 && GUI.Button(new Rect(Screen.width/1.2f,Screen.height/5.48f,Screen.width/10.8f,Screen.width/10.8f)," ",v0)){
			v=1;
			PlayerPrefs.SetFloat("volume",1);
			Debug.Log("volume  "+PlayerPrefs.GetFloat("volume"));
		}
		if(v==1){
			if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/5.48f,Screen.width/10.8f,Screen.width/10.8f)," ",v0)){
				v=0;
				PlayerPrefs.SetFloat("volume",0);
				Debug.Log("volume  "+PlayerPrefs.GetFloat("volume"));
			}

			if(GUI.Button(new Rect(Screen.width/1.09f,Screen.height/5.48f,Screen.width/10.8f,Screen.width/10.8f)," ",v1)){
				v=0;
				PlayerPrefs.SetFloat("volume",0);
			}
		}







	}
	
	
	
	
	void Update () {
		// Escape exits the application from the menu.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Debug.Log("backkey pressed");
			Application.Quit();
		}
	}
}
