/*
 * Shows the screen that follows a finished level and records that run's result in PlayerPrefs,
 * drawn with Unity's immediate-mode GUI. Start resets static values on Movement, MovementSS and
 * Erunner and works out the layout from the screen size. Then, for the level in Stats.level, it
 * pays a one-time money reward and stores the rounded Pcollision.score as that level's best. OnGUI
 * draws the current score and the stored best for the same level, then four buttons; each clears
 * the score, destroys this object, loads a scene and sets Loading.load to 1. Update sends the
 * Escape key to the home scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Levelcomplete : MonoBehaviour
{
	/// <summary>
	/// The GUIStyle fields are public fields of a MonoBehaviour, so they are set in the Inspector.
	/// score styles the "Score" and "Highscore" captions and scoren styles the numbers; Start
	/// overwrites the font size of both. The four button styles are the only thing that makes each
	/// button visible, because every button is drawn with empty text.
	/// </summary>
	public GUIStyle score;

	public GUIStyle scoren;

	public GUIStyle bg;

	public GUIStyle title;

	public GUIStyle back;

	public GUIStyle home;

	public GUIStyle retry;

	public GUIStyle nxtlvl;

	/// <summary>
	/// These four layout values are public, but Start overwrites them from the screen size, so any
	/// value set in the Inspector is lost. OnGUI reads them for the score rows, so Start must fill
	/// them first.
	/// </summary>
	public float scorew;

	public float scoreh;

	public float scorex;

	public float hscorey;

	public virtual void Start()
	{
		// Puts static values on other classes back to fixed numbers each time this screen opens.
		// What those values control is decided in those classes.
		Movement.playerz = 100;
		MovementSS.playerz = 100;
		MovementSS.ss = 0;
		Erunner.de = 0;
		// Computed once from the resolution at Start and not updated if the resolution changes
		// later. For a 1080 by 1920 screen: scorex = 600, scorew = 300, scoreh = 150 and hscorey =
		// 375.
		scorex = Screen.width / 1.8f;
		scorew = Screen.width / 3.6f;
		scoreh = Screen.width / 7.2f;
		hscorey = Screen.height / 5.12f;
		// Screen.width / 20 is integer division, so the size is truncated. At 1080 wide it is 54;
		// at 1070 wide it is 53, not 53.5.
		score.fontSize = Screen.width / 20;
		scoren.fontSize = Screen.width / 20;
		// Each level row works the same way. Reading a missing key with GetFloat gives 0, so a
		// stored best of 0 marks the first completion and pays the reward. The reward check must
		// come before the best-score write: if the order were swapped, the first run would already
		// see a non-zero value and pay nothing.
		if (Stats.level == 1)
		{
			// Level 1 adds item counts on top of the usual reward: add1health +2, Repair +1,
			// Shield2 +5.
			if (PlayerPrefs.GetFloat("level1score") == 0)
			{
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("add1health", PlayerPrefs.GetFloat("add1health") + 2);
				PlayerPrefs.SetFloat("Repair", PlayerPrefs.GetFloat("Repair") + 1);
				PlayerPrefs.SetFloat("Shield2", PlayerPrefs.GetFloat("Shield2") + 5);
			}
			// The best score is written when the rounded score is greater than or equal to the
			// stored one, so a tie rewrites the same value. Example: stored 0 and score 412.6 pays
			// the reward and stores 413. A later 300 is less than 413, so nothing is written. A
			// run that rounds to 0 stores 0, so the next completion of that level pays again.
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level1score")))
			{
				PlayerPrefs.SetFloat("level1score", Mathf.Round(Pcollision.score));
			}
		}
		// Levels 2 to 19 pay 1000 money and add one to levelscomplete, without the level 1 item
		// bonuses.
		if (Stats.level == 2)
		{
			if (PlayerPrefs.GetFloat("level2score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level2score")))
			{
				PlayerPrefs.SetFloat("level2score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 3)
		{
			if (PlayerPrefs.GetFloat("level3score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level3score")))
			{
				PlayerPrefs.SetFloat("level3score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 4)
		{
			if (PlayerPrefs.GetFloat("level4score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level4score")))
			{
				PlayerPrefs.SetFloat("level4score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 5)
		{
			if (PlayerPrefs.GetFloat("level5score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level5score")))
			{
				PlayerPrefs.SetFloat("level5score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 6)
		{
			if (PlayerPrefs.GetFloat("level6score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level6score")))
			{
				PlayerPrefs.SetFloat("level6score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 7)
		{
			if (PlayerPrefs.GetFloat("level7score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level7score")))
			{
				PlayerPrefs.SetFloat("level7score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 8)
		{
			if (PlayerPrefs.GetFloat("level8score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level8score")))
			{
				PlayerPrefs.SetFloat("level8score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 9)
		{
			if (PlayerPrefs.GetFloat("level9score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level9score")))
			{
				PlayerPrefs.SetFloat("level9score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 10)
		{
			if (PlayerPrefs.GetFloat("level10score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level10score")))
			{
				PlayerPrefs.SetFloat("level10score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 11)
		{
			if (PlayerPrefs.GetFloat("level11score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level11score")))
			{
				PlayerPrefs.SetFloat("level11score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 12)
		{
			if (PlayerPrefs.GetFloat("level12score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level12score")))
			{
				PlayerPrefs.SetFloat("level12score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 13)
		{
			if (PlayerPrefs.GetFloat("level13score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level13score")))
			{
				PlayerPrefs.SetFloat("level13score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 14)
		{
			if (PlayerPrefs.GetFloat("level14score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level14score")))
			{
				PlayerPrefs.SetFloat("level14score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 15)
		{
			if (PlayerPrefs.GetFloat("level15score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level15score")))
			{
				PlayerPrefs.SetFloat("level15score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 16)
		{
			if (PlayerPrefs.GetFloat("level16score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level16score")))
			{
				PlayerPrefs.SetFloat("level16score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 17)
		{
			if (PlayerPrefs.GetFloat("level17score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level17score")))
			{
				PlayerPrefs.SetFloat("level17score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 18)
		{
			if (PlayerPrefs.GetFloat("level18score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level18score")))
			{
				PlayerPrefs.SetFloat("level18score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 19)
		{
			if (PlayerPrefs.GetFloat("level19score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 1000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level19score")))
			{
				PlayerPrefs.SetFloat("level19score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 20)
		{
			if (PlayerPrefs.GetFloat("level20score") == 0)
			{
				// Level 20 pays 10000 instead of 1000 on its first completion.
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 10000);
				PlayerPrefs.SetFloat("levelscomplete", PlayerPrefs.GetFloat("levelscomplete") + 1);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("level20score")))
			{
				PlayerPrefs.SetFloat("level20score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 21)
		{
			// Boss rows pay 20000 and do not add to levelscomplete. Like the race rows, the check
			// reads the Boss1score to Boss5score key that is written just below.
			if (PlayerPrefs.GetFloat("Boss1score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 20000);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("Boss1score")))
			{
				PlayerPrefs.SetFloat("Boss1score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 22)
		{
			if (PlayerPrefs.GetFloat("Boss2score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 20000);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("Boss2score")))
			{
				PlayerPrefs.SetFloat("Boss2score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 23)
		{
			if (PlayerPrefs.GetFloat("Boss3score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 20000);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("Boss3score")))
			{
				PlayerPrefs.SetFloat("Boss3score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 24)
		{
			if (PlayerPrefs.GetFloat("Boss4score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 20000);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("Boss4score")))
			{
				PlayerPrefs.SetFloat("Boss4score", Mathf.Round(Pcollision.score));
			}
		}
		if (Stats.level == 25)
		{
			if (PlayerPrefs.GetFloat("Boss5score") == 0)
			{
				PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") + 20000);
			}
			if (!(Mathf.Round(Pcollision.score) < PlayerPrefs.GetFloat("Boss5score")))
			{
				// If Stats.level is outside 1 to 25, no row matches, so nothing is paid or saved.
				// OnGUI then draws no Highscore number, and the next and retry buttons load no
				// scene.
				PlayerPrefs.SetFloat("Boss5score", Mathf.Round(Pcollision.score));
			}
		}
	}

	public virtual void OnGUI()
	{
		// The background box covers the whole screen. The title label has empty text, so only what
		// the title style draws appears.
		GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, bg);
		GUI.Label(new Rect(0f, Screen.height / 38.4f, Screen.width, Screen.height / 19.2f), string.Empty, title);
		GUI.Label(new Rect(Screen.width / 4.2f, Screen.height / 7.68f, scorew, scoreh), "Score  ", score);
		// The current score is rounded here exactly as Start rounds it before storing. As a
		// result, the Score and Highscore numbers match after a new best, for example " 413" and "
		// 413".
		GUI.Label(new Rect(scorex, Screen.height / 7.68f, scorew, scoreh), " " + Mathf.Round(Pcollision.score), scoren);
		GUI.Label(new Rect(Screen.width / 5, hscorey, scorew, scoreh), "Highscore  ", score);
		// The stored best for the current level is read from PlayerPrefs on every OnGUI call.
		// Unity can call OnGUI several times per frame, once for each GUI event. Levels 1 to 20
		// use the "levelNscore" keys and levels 21 to 25 use "Boss1score" to "Boss5score".
		if (Stats.level == 1)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level1score"), scoren);
		}
		if (Stats.level == 2)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level2score"), scoren);
		}
		if (Stats.level == 3)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level3score"), scoren);
		}
		if (Stats.level == 4)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level4score"), scoren);
		}
		if (Stats.level == 5)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level5score"), scoren);
		}
		if (Stats.level == 6)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level6score"), scoren);
		}
		if (Stats.level == 7)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level7score"), scoren);
		}
		if (Stats.level == 8)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level8score"), scoren);
		}
		if (Stats.level == 9)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level9score"), scoren);
		}
		if (Stats.level == 10)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level10score"), scoren);
		}
		if (Stats.level == 11)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level11score"), scoren);
		}
		if (Stats.level == 12)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level12score"), scoren);
		}
		if (Stats.level == 13)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level13score"), scoren);
		}
		if (Stats.level == 14)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level14score"), scoren);
		}
		if (Stats.level == 15)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level15score"), scoren);
		}
		if (Stats.level == 16)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level16score"), scoren);
		}
		if (Stats.level == 17)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level17score"), scoren);
		}
		if (Stats.level == 18)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level18score"), scoren);
		}
		if (Stats.level == 19)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level19score"), scoren);
		}
		if (Stats.level == 20)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("level20score"), scoren);
		}
		if (Stats.level == 21)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("Boss1score"), scoren);
		}
		if (Stats.level == 22)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("Boss2score"), scoren);
		}
		if (Stats.level == 23)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("Boss3score"), scoren);
		}
		if (Stats.level == 24)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("Boss4score"), scoren);
		}
		if (Stats.level == 25)
		{
			GUI.Label(new Rect(scorex, hscorey, scorew, scoreh), " " + PlayerPrefs.GetFloat("Boss5score"), scoren);
		}
		// GUI.Button returns true only on the call that handles the click. The button height is
		// based on screen width, so it keeps its shape on any aspect ratio. Destroy takes effect
		// at the end of the frame, so the score reset and scene load below still run.
		// Pcollision.score is cleared so the next scene starts from 0.
		if (GUI.Button(new Rect(Screen.width / 3.1f, Screen.height / 2.74f, Screen.width / 2.7f, Screen.width / 5.4f), string.Empty, nxtlvl))
		{
			UnityEngine.Object.Destroy(gameObject);
			Resources.UnloadUnusedAssets();
			Pcollision.score = 0;
			// Levels 1 to 19 go to the scene "Level" plus the next number; for example, 7 loads
			// "Level8".
			if (Stats.level == 1)
			{
				Application.LoadLevel("Level2");
			}
			if (Stats.level == 2)
			{
				Application.LoadLevel("Level3");
			}
			if (Stats.level == 3)
			{
				Application.LoadLevel("Level4");
			}
			if (Stats.level == 4)
			{
				Application.LoadLevel("Level5");
			}
			if (Stats.level == 5)
			{
				Application.LoadLevel("Level6");
			}
			if (Stats.level == 6)
			{
				Application.LoadLevel("Level7");
			}
			if (Stats.level == 7)
			{
				Application.LoadLevel("Level8");
			}
			if (Stats.level == 8)
			{
				Application.LoadLevel("Level9");
			}
			if (Stats.level == 9)
			{
				Application.LoadLevel("Level10");
			}
			if (Stats.level == 10)
			{
				Application.LoadLevel("Level11");
			}
			if (Stats.level == 11)
			{
				Application.LoadLevel("Level12");
			}
			if (Stats.level == 12)
			{
				Application.LoadLevel("Level13");
			}
			if (Stats.level == 13)
			{
				Application.LoadLevel("Level14");
			}
			if (Stats.level == 14)
			{
				Application.LoadLevel("Level15");
			}
			if (Stats.level == 15)
			{
				Application.LoadLevel("Level16");
			}
			if (Stats.level == 16)
			{
				Application.LoadLevel("Level17");
			}
			if (Stats.level == 17)
			{
				Application.LoadLevel("Level18");
			}
			if (Stats.level == 18)
			{
				Application.LoadLevel("Level19");
			}
			if (Stats.level == 19)
			{
				Application.LoadLevel("Level20");
			}
			// Level 20 has no following level, so this button loads Level20 again.
			if (Stats.level == 20)
			{
				Application.LoadLevel("Level20");
			}
			// Boss n, stored as level 20 + n, continues at Level 4n + 1. Boss1 goes to Level5,
			// Boss2 to Level9, Boss3 to Level13 and Boss4 to Level17. Boss5, level 25, goes to
			// Homescreen.
			if (Stats.level == 21)
			{
				Application.LoadLevel("Level5");
			}
			if (Stats.level == 22)
			{
				Application.LoadLevel("Level9");
			}
			if (Stats.level == 23)
			{
				Application.LoadLevel("Level13");
			}
			if (Stats.level == 24)
			{
				Application.LoadLevel("Level17");
			}
			if (Stats.level == 25)
			{
				Application.LoadLevel("Homescreen");
			}
			// This is set after the level checks, so it is set to 1 even when no scene matched.
			Loading.load = 1;
		}
		// Retry reloads the scene just played. Levels 1 to 20 load "Level" plus the same number,
		// and levels 21 to 25 load "Boss" plus (level − 20); for example, 23 loads "Boss3". The
		// button is square, with both sides equal to Screen.width / 4.3, which is about 251 at
		// 1080 wide.
		if (GUI.Button(new Rect(Screen.width / 2.75f, Screen.height / 1.92f, Screen.width / 4.3f, Screen.width / 4.3f), string.Empty, retry))
		{
			UnityEngine.Object.Destroy(gameObject);
			// The score is cleared before UnloadUnusedAssets here, the other order from the
			// next-level button. Neither call reads what the other changes, so the order has no
			// effect.
			Pcollision.score = 0;
			Resources.UnloadUnusedAssets();
			if (Stats.level == 1)
			{
				Application.LoadLevel("Level1");
			}
			if (Stats.level == 2)
			{
				Application.LoadLevel("Level2");
			}
			if (Stats.level == 3)
			{
				Application.LoadLevel("Level3");
			}
			if (Stats.level == 4)
			{
				Application.LoadLevel("Level4");
			}
			if (Stats.level == 5)
			{
				Application.LoadLevel("Level5");
			}
			if (Stats.level == 6)
			{
				Application.LoadLevel("Level6");
			}
			if (Stats.level == 7)
			{
				Application.LoadLevel("Level7");
			}
			if (Stats.level == 8)
			{
				Application.LoadLevel("Level8");
			}
			if (Stats.level == 9)
			{
				Application.LoadLevel("Level9");
			}
			if (Stats.level == 10)
			{
				Application.LoadLevel("Level10");
			}
			if (Stats.level == 11)
			{
				Application.LoadLevel("Level11");
			}
			if (Stats.level == 12)
			{
				Application.LoadLevel("Level12");
			}
			if (Stats.level == 13)
			{
				Application.LoadLevel("Level13");
			}
			if (Stats.level == 14)
			{
				Application.LoadLevel("Level14");
			}
			if (Stats.level == 15)
			{
				Application.LoadLevel("Level15");
			}
			if (Stats.level == 16)
			{
				Application.LoadLevel("Level16");
			}
			if (Stats.level == 17)
			{
				Application.LoadLevel("Level17");
			}
			if (Stats.level == 18)
			{
				Application.LoadLevel("Level18");
			}
			if (Stats.level == 19)
			{
				Application.LoadLevel("Level19");
			}
			if (Stats.level == 20)
			{
				Application.LoadLevel("Level20");
			}
			if (Stats.level == 21)
			{
				Application.LoadLevel("Boss1");
			}
			if (Stats.level == 22)
			{
				Application.LoadLevel("Boss2");
			}
			if (Stats.level == 23)
			{
				Application.LoadLevel("Boss3");
			}
			if (Stats.level == 24)
			{
				Application.LoadLevel("Boss4");
			}
			if (Stats.level == 25)
			{
				Application.LoadLevel("Boss5");
			}
			Loading.load = 1;
		}
		// Back goes to the Campaign scene. Unlike the next-level and retry buttons, it does not
		// call Resources.UnloadUnusedAssets.
		if (GUI.Button(new Rect(Screen.width / 21.6f, Screen.height / 1.37f, Screen.width / 3.6f, Screen.width / 7.2f), string.Empty, back))
		{
			UnityEngine.Object.Destroy(gameObject);
			Pcollision.score = 0;
			Application.LoadLevel("Campaign");
			Loading.load = 1;
		}
		// Home uses the same size as Back and sits at the same height on the right; at 1080 wide
		// its left edge is at 720.
		if (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 1.37f, Screen.width / 3.6f, Screen.width / 7.2f), string.Empty, home))
		{
			UnityEngine.Object.Destroy(gameObject);
			Pcollision.score = 0;
			Application.LoadLevel("Homescreen");
			Loading.load = 1;
		}
	}

	/// <summary>
	/// Escape is checked once per frame. Unity reports the Android back button as Escape. Unlike
	/// the four buttons, this path leaves Pcollision.score unchanged and does not unload assets
	/// before loading Homescreen.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			UnityEngine.Object.Destroy(gameObject);
			Application.LoadLevel("Homescreen");
			Loading.load = 1;
		}
	}
}
