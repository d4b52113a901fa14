/*
 * Draws a campaign level-select screen with Unity's immediate-mode GUI: a five-row grid where each
 * row holds four level buttons and a boss button, each followed by a score read from PlayerPrefs.
 * Start resets static player state in Movement and MovementSS and computes screen-relative sizes
 * that OnGUI reuses every frame. Level buttons are always clickable, but each boss button appears
 * only once the stored "levelscomplete" count reaches 4, 8, 12, 16 or 20; until then a lock image
 * fills that cell. Clicking any button destroys this object, loads the named scene and sets
 * Loading.load to 1.
 */
using UnityEngine;

public class Campaign : MonoBehaviour {
	
	/// <summary>
	/// Background style, stretched over the whole screen.
	/// </summary>
	public GUIStyle bg;
	/// <summary>
	/// Style for the level score labels and the campaign summary lines; its font size is set in
	/// Start.
	/// </summary>
	public GUIStyle score;
	/// <summary>
	/// Style for the boss score labels; its font size is set to the same value as score in Start.
	/// </summary>
	public GUIStyle scoreb;
	public GUIStyle home;
	public GUIStyle title;
	/// <summary>
	/// The @ prefix lets the C# keyword lock serve as a field name; this style is drawn in place of
	/// a boss button that is still locked.
	/// </summary>
	public GUIStyle @lock;
	
	/// <summary>
	/// Every button is drawn with empty text, so each of these per-level styles (and b1 to b5 for
	/// the bosses) supplies the button's whole look.
	/// </summary>
	public GUIStyle l1;
	public GUIStyle l2;
	public GUIStyle l3;
	public GUIStyle l4;
	public GUIStyle l5;
	public GUIStyle l6;
	public GUIStyle l7;
	public GUIStyle l8;
	public GUIStyle l9;
	public GUIStyle l10;
	public GUIStyle l11;
	public GUIStyle l12;
	public GUIStyle l13;
	public GUIStyle l14;
	public GUIStyle l15;
	public GUIStyle l16;
	public GUIStyle l17;
	public GUIStyle l18;
	public GUIStyle l19;
	public GUIStyle l20;
	public GUIStyle b1;
	public GUIStyle b2;
	public GUIStyle b3;
	public GUIStyle b4;
	public GUIStyle b5;
	
	/// <summary>
	/// Side length of every square level and boss button, set in Start; for a 1080-pixel-wide
	/// screen it is 1080/8.64 = 125.
	/// </summary>
	public static float bsize;
	/// <summary>
	/// Height of the score labels under the buttons; a 1920-pixel-tall screen gives 1920/38.4 = 50.
	/// </summary>
	public static float sheight;

	void Start () {
		// Both playerz fields are set to 100 and MovementSS.ss to 0 whenever this screen starts.
		Movement.playerz = 100;
		MovementSS.playerz = 100;
		MovementSS.ss = 0;
		// These sizes are computed once here, while OnGUI recomputes positions from Screen on
		// every call, so positions follow a later resize but button sizes keep their Start values.
		bsize = Screen.width/8.64f;
		sheight = Screen.height/38.4f;
		// Integer division truncates the font size: 1080/30 = 36, while a 1000-pixel width gives
		// 33.
		score.fontSize = Screen.width/30;
		scoreb.fontSize = Screen.width/30;
	}
	void OnGUI ()
	{
		// IMGUI draws in call order, so the background comes first and every later control lands
		// on top of it.
		GUI.Box (new Rect (0,0, Screen.width, Screen.height), "", bg);
		
		
		
		// Empty-text label that shows only the title style's image, in a strip near the top of the
		// screen.
		GUI.Label (new Rect (0, Screen.height/38.4f, Screen.width, Screen.height/25.6f), "", title);
		//LEVEL 1
		if (GUI.Button (new Rect (Screen.width/18, Screen.height/9.6f, bsize, bsize), "", l1))
		{
			// Destroy does not remove the object at once, so the rest of this OnGUI pass still
			// runs; the same three steps follow every button on this screen.
			Destroy (gameObject);
			Application.LoadLevel ("Level1");
			Loading.load = 1;
		}
		// PlayerPrefs.GetFloat returns 0 for a missing key, so an unplayed level shows " 0". The
		// label's x (width/21) sits a little left of the button's x (width/18), and its y
		// (height/5.64 = 340 on a 1920-pixel screen) lies under a button that starts at 200 and,
		// at 125 pixels tall, ends at 325.
		GUI.Label (new Rect (Screen.width/21, Screen.height/5.64f, bsize, sheight), " "+PlayerPrefs.GetFloat("level1score"), score);
		//LEVEL 2
		if (GUI.Button (new Rect (Screen.width/4, Screen.height/9.6f, bsize, bsize), "", l2))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level2");
			Loading.load = 1;
		}
		// The columns fall at width/18, /4, /2.25, /1.56 and /1.2, which is 60, 270, 480, 692 and
		// 900 pixels on a 1080-wide screen. Each score label sits slightly left of its button.
		GUI.Label (new Rect (Screen.width/4.3f, Screen.height/5.64f, bsize, sheight), " "+PlayerPrefs.GetFloat("level2score"), score);
		//LEVEL 3
		if (GUI.Button (new Rect (Screen.width/2.25f, Screen.height/9.6f, bsize, bsize), "", l3))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level3");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/2.32f, Screen.height/5.64f, bsize, sheight), " "+PlayerPrefs.GetFloat("level3score"), score);
		//LEVEL 4
		if (GUI.Button (new Rect (Screen.width/1.56f, Screen.height/9.6f, bsize, bsize), "", l4))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level4");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.6f, Screen.height/5.64f, bsize, sheight), " "+PlayerPrefs.GetFloat("level4score"), score);
		//BOSS 1
		if (PlayerPrefs.GetFloat("levelscomplete") >= 4)
		{
		if (GUI.Button (new Rect (Screen.width/1.2f, Screen.height/9.6f, bsize, bsize), "", b1))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Boss1");
			Loading.load = 1;
		}
		// Boss score keys start with a capital "Boss", unlike the lowercase "level" keys.
		GUI.Label (new Rect (Screen.width/1.22f, Screen.height/5.64f, bsize, sheight), " "+PlayerPrefs.GetFloat("Boss1score"), scoreb);
		}
		else
			GUI.Label (new Rect (Screen.width/1.2f, Screen.height/9.6f, bsize, bsize), " ", @lock);
		//LEVEL 5
		if (GUI.Button (new Rect (Screen.width/18, Screen.height/4.04f, bsize, bsize), "", l5))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level5");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/21, Screen.height/3.12f, bsize, sheight), " "+PlayerPrefs.GetFloat("level5score"), score);
		//LEVEL 6
		if (GUI.Button (new Rect (Screen.width/4, Screen.height/4.04f, bsize, bsize), "", l6))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level6");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/4.3f, Screen.height/3.12f, bsize, sheight), " "+PlayerPrefs.GetFloat("level6score"), score);
		//LEVEL 7
		if (GUI.Button (new Rect (Screen.width/2.25f, Screen.height/4.04f, bsize, bsize), "", l7))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level7");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/2.32f, Screen.height/3.12f, bsize, sheight), " "+PlayerPrefs.GetFloat("level7score"), score);
		//LEVEL 8
		if (GUI.Button (new Rect (Screen.width/1.56f, Screen.height/4.04f, bsize, bsize), "", l8))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level8");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.6f, Screen.height/3.12f, bsize, sheight), " "+PlayerPrefs.GetFloat("level8score"), score);
		//BOSS 2
		if (PlayerPrefs.GetFloat("levelscomplete") >= 8)
		{
		if (GUI.Button (new Rect (Screen.width/1.2f, Screen.height/4.04f, bsize, bsize), "", b2))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Boss2");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.22f, Screen.height/3.12f, bsize, sheight), " "+PlayerPrefs.GetFloat("Boss2score"), scoreb);
		}
		else
			GUI.Label (new Rect (Screen.width/1.2f, Screen.height/4.04f, bsize, bsize), " ", @lock);
		//LEVEL 9
		if (GUI.Button (new Rect (Screen.width/18, Screen.height/2.56f, bsize, bsize), "", l9))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level9");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/21, Screen.height/2.16f, bsize, sheight), " "+PlayerPrefs.GetFloat("level9score"), score);
		//LEVEL 10
		if (GUI.Button (new Rect (Screen.width/4, Screen.height/2.56f, bsize, bsize), "", l10))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level10");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/4.3f, Screen.height/2.16f, bsize, sheight), " "+PlayerPrefs.GetFloat("level10score"), score);
		//LEVEL 11
		if (GUI.Button (new Rect (Screen.width/2.25f, Screen.height/2.56f, bsize, bsize), "", l11))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level11");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/2.32f, Screen.height/2.16f, bsize, sheight), " "+PlayerPrefs.GetFloat("level11score"), score);
		//LEVEL 12
		if (GUI.Button (new Rect (Screen.width/1.56f, Screen.height/2.56f, bsize, bsize), "", l12))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level12");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.6f, Screen.height/2.16f, bsize, sheight), " "+PlayerPrefs.GetFloat("level12score"), score);
		//BOSS 3
		if (PlayerPrefs.GetFloat("levelscomplete") >= 12)
		{
		if (GUI.Button (new Rect (Screen.width/1.2f, Screen.height/2.56f, bsize, bsize), "", b3))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Boss3");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.22f, Screen.height/2.16f, bsize, sheight), " "+PlayerPrefs.GetFloat("Boss3score"), scoreb);
		}
		else
			GUI.Label (new Rect (Screen.width/1.2f, Screen.height/2.56f, bsize, bsize), " ", @lock);

		
		//LEVEL 13
		if (GUI.Button (new Rect (Screen.width/18, Screen.height/1.87f, bsize, bsize), "", l13))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level13");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/21, Screen.height/1.65f, bsize, sheight), " "+PlayerPrefs.GetFloat("level13score"), score);
		//LEVEL 14
		if (GUI.Button (new Rect (Screen.width/4, Screen.height/1.87f, bsize, bsize), "", l14))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level14");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/4.3f, Screen.height/1.65f, bsize, sheight), " "+PlayerPrefs.GetFloat("level14score"), score);
		//LEVEL 15
		if (GUI.Button (new Rect (Screen.width/2.25f, Screen.height/1.87f, bsize, bsize), "", l15))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level15");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/2.32f, Screen.height/1.65f, bsize, sheight), " "+PlayerPrefs.GetFloat("level15score"), score);
		//LEVEL 16
		if (GUI.Button (new Rect (Screen.width/1.56f, Screen.height/1.87f, bsize, bsize), "", l16))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level16");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.6f, Screen.height/1.65f, bsize, sheight), " "+PlayerPrefs.GetFloat("level16score"), score);
		//BOSS 4
		if (PlayerPrefs.GetFloat("levelscomplete") >= 16)
		{
		if (GUI.Button (new Rect (Screen.width/1.2f, Screen.height/1.87f, bsize, bsize), "", b4))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Boss4");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.22f, Screen.height/1.65f, bsize, sheight), " "+PlayerPrefs.GetFloat("Boss4score"), scoreb);
		}
		else
			GUI.Label (new Rect (Screen.width/1.2f, Screen.height/1.87f, bsize, bsize), " ", @lock);
		
		
		//LEVEL 17
		if (GUI.Button (new Rect (Screen.width/18, Screen.height/1.47f, bsize, bsize), "", l17))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level17");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/21, Screen.height/1.33f, bsize, sheight), " "+PlayerPrefs.GetFloat("level17score"), score);
		//LEVEL 18
		if (GUI.Button (new Rect (Screen.width/4, Screen.height/1.47f, bsize, bsize), "", l18))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level18");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/4.3f, Screen.height/1.33f, bsize, sheight), " "+PlayerPrefs.GetFloat("level18score"), score);
		//LEVEL 19
		if (GUI.Button (new Rect (Screen.width/2.25f, Screen.height/1.47f, bsize, bsize), "", l19))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level19");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/2.32f, Screen.height/1.33f, bsize, sheight), " "+PlayerPrefs.GetFloat("level19score"), score);
		//LEVEL 20
		if (GUI.Button (new Rect (Screen.width/1.56f, Screen.height/1.47f, bsize, bsize), "", l20))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Level20");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.6f, Screen.height/1.33f, bsize, sheight), " "+PlayerPrefs.GetFloat("level20score"), score);
		//BOSS 5
		if (PlayerPrefs.GetFloat("levelscomplete") >= 20)
		{
		if (GUI.Button (new Rect (Screen.width/1.2f, Screen.height/1.47f, bsize, bsize), "", b5))
		{
			Destroy (gameObject);
			Application.LoadLevel ("Boss5");
			Loading.load = 1;
		}
		GUI.Label (new Rect (Screen.width/1.22f, Screen.height/1.33f, bsize, sheight), " "+PlayerPrefs.GetFloat("Boss5score"), scoreb);
		}
		else
			GUI.Label (new Rect (Screen.width/1.2f, Screen.height/1.47f, bsize, bsize), " ", @lock);
		
		//Levels complete
		GUI.Label (new Rect (Screen.width/4.32f, Screen.height/1.24f, Screen.width/5.4f, Screen.height/25), "Levels Completed  "+PlayerPrefs.GetFloat("levelscomplete"), score);
		
		// The three bonus conditions split the count into 0 to 9, 10 to 19, and 20 or more, so
		// exactly one label is drawn in this shared rectangle; 15 completed levels shows "* 1".
		if (PlayerPrefs.GetFloat("levelscomplete") >= 10 && PlayerPrefs.GetFloat("levelscomplete") < 20)
		GUI.Label (new Rect (Screen.width/4.32f, Screen.height/1.2f, Screen.width/5.4f, Screen.height/25), "Campaign Bonus - * 1 ", score);
		// Any count of 20 or more gives the top bonus text.
		if (PlayerPrefs.GetFloat("levelscomplete") >=20)
		GUI.Label (new Rect (Screen.width/4.32f, Screen.height/1.2f, Screen.width/5.4f, Screen.height/25), "Campaign Bonus - * 2 ", score);
		// Covers fewer than 10 completed levels, including a missing key, which reads as 0.
		if (PlayerPrefs.GetFloat("levelscomplete") < 10)
		GUI.Label (new Rect (Screen.width/4.32f, Screen.height/1.2f, Screen.width/5.4f, Screen.height/25), "Campaign Bonus - * 0 ", score);
		
		//HOME
		if (GUI.Button (new Rect (Screen.width/1.35f, Screen.height/1.24f, Screen.width/5.4f, Screen.width/10.8f), "", home))
		{
			// The home button runs the same destroy, load and flag sequence as the level buttons;
			// its height comes from the screen width (1080/10.8 = 100), not the height.
			Destroy (gameObject);
			Application.LoadLevel ("Homescreen");
			Loading.load = 1;
		}
	}
}
