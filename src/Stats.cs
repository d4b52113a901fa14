/*
 * Awake writes a fresh save. It zeroes every level, boss and runner score, along with progress,
 * money, upgrades, ship ownership and the played ship. It also sets each ship's active skin to 1
 * with the extra skins unowned, and clears volume and the tutorial flag. It runs every time an
 * object with this component wakes, so every such load erases earlier progress.
 */
using UnityEngine;

public class Stats : MonoBehaviour {

	/// <summary>
	/// Not set here; shied2tut shows its special label when this equals 606.
	/// </summary>
	public static float level;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {


	}
	void Awake () {
		PlayerPrefs.SetFloat("level1score",0);
		PlayerPrefs.SetFloat("level2score",0);
		PlayerPrefs.SetFloat("level3score",0);
		PlayerPrefs.SetFloat("level4score",0);
		PlayerPrefs.SetFloat("level5score",0);
		PlayerPrefs.SetFloat("level6score",0);
		PlayerPrefs.SetFloat("level7score",0);
		PlayerPrefs.SetFloat("level8score",0);
		PlayerPrefs.SetFloat("level9score",0);
		PlayerPrefs.SetFloat("level10score",0);
		PlayerPrefs.SetFloat("level11score",0);
		PlayerPrefs.SetFloat("level12score",0);
		PlayerPrefs.SetFloat("level13score",0);
		PlayerPrefs.SetFloat("level14score",0);
		PlayerPrefs.SetFloat("level15score",0);
		PlayerPrefs.SetFloat("level16score",0);
		PlayerPrefs.SetFloat("level17score",0);
		PlayerPrefs.SetFloat("level18score",0);
		PlayerPrefs.SetFloat("level19score",0);
		PlayerPrefs.SetFloat("level20score",0);
		PlayerPrefs.SetFloat("Boss1score",0);
		PlayerPrefs.SetFloat("Boss2score",0);
		PlayerPrefs.SetFloat("Boss3score",0);
		PlayerPrefs.SetFloat("Boss4score",0);
		PlayerPrefs.SetFloat("Boss5score",0);

		PlayerPrefs.SetFloat("erunnerscore",0);
		PlayerPrefs.SetFloat("erunnerSSscore",0);

		PlayerPrefs.SetFloat("levelscomplete",0);
		PlayerPrefs.SetFloat("money",0);
		PlayerPrefs.SetFloat("add1health",0);
		PlayerPrefs.SetFloat("add2health",0);
		PlayerPrefs.SetFloat("scorepickup",0);
		PlayerPrefs.SetFloat("Repair",0);
		PlayerPrefs.SetFloat("Shield2",0);
		// Texture treats a "Ship" of 0 as ship 1, because it tests "Ship" <= 1.
		PlayerPrefs.SetFloat("Ship",0);
		PlayerPrefs.SetFloat("Ship1",0);
		PlayerPrefs.SetFloat("Ship2",0);
		PlayerPrefs.SetFloat("Ship3",0);
		PlayerPrefs.SetFloat("Ship4",0);

		// Skin 1 needs no purchase flag. Skins 2 and 3 left at 0 make the Ship3 page show their
		// buy buttons.
		PlayerPrefs.SetFloat("Ship1tex",1);
		PlayerPrefs.SetFloat("Ship1tex2",0);
		PlayerPrefs.SetFloat("Ship1tex3",0);
		PlayerPrefs.SetFloat("Ship2tex",1);
		PlayerPrefs.SetFloat("Ship2tex2",0);
		PlayerPrefs.SetFloat("Ship2tex3",0);
		PlayerPrefs.SetFloat("Ship3tex",1);
		PlayerPrefs.SetFloat("Ship3tex2",0);
		PlayerPrefs.SetFloat("Ship3tex3",0);

		PlayerPrefs.SetFloat("volume",0);
		PlayerPrefs.SetFloat("tutss",0);




	}
}
