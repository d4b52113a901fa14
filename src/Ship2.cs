/*
 * Draws ship 2's shop page, where the ship must be bought for 20000 before any scheme can be
 * equipped or schemes 2 and 3 bought at 10000 each. The static tex picks the scheme on show, and
 * each OnGUI pass branches on it and on PlayerPrefs keys. Ship2 flags that the ship is owned,
 * Ship2tex2 and Ship2tex3 flag owned schemes, Ship2tex holds the current scheme, Ship the ship in
 * use and money the balance. Back, Home and Escape also set Loading.load to 1.
 */
using UnityEngine;

public class Ship2 : MonoBehaviour {

	public GUIStyle title;

	public GUIStyle home;
	public GUIStyle next;
	public GUIStyle back;
	public GUIStyle buy;
	public GUIStyle select;
	public GUIStyle money;
	public GUIStyle moneyn;

	public GUIStyle tex1;
	public GUIStyle tex2;
	public GUIStyle tex3;


	public float by;
	public float buyrx;
	public float buysize;
	public float bsize;
	public float shipsize;

	public static float tex;

	/// <summary>
	/// Here bsize matches buysize, so on a 1080-pixel-wide screen the three bottom buttons sit at x
	/// 50, 400 and 750, each 200 wide. The int cast gives a font size of 50.
	/// </summary>
	void Start () {
		buysize = (Screen.width/5.4f);
		bsize = (Screen.width/5.4f);
		by = Screen.height/1.28f;
		shipsize = (Screen.width/1.44f);
		moneyn.fontSize = (int)(Screen.width/21.6f);
		tex = 1;
		// Clears the equip-only page's static index, which keeps its value across scene loads.
		Ship2P.tex = 0;
	}

	void OnGUI () {
		if (tex == 1) {

			// Scheme 1 comes with the ship. Buying sets Ship2 and makes ship 2 the one in use but
			// leaves Ship2tex alone. On a fresh install Ship2tex still reads 0, so the equip
			// button below appears on the next pass.
			if (PlayerPrefs.GetFloat ("Ship2") <= 0) {
				GUI.Label (new Rect (Screen.width / 10.8f, Screen.height / 1.83f, (buysize), (buysize / 2)), "20000", moneyn);
				// With money under 20000 the click does nothing, and the deduction reads the
				// balance again.
				if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.83f), (buysize), (buysize / 2)), " ", buy))
				if (PlayerPrefs.GetFloat ("money") >= 20000) {
				PlayerPrefs.SetFloat ("Ship2", 1);
					PlayerPrefs.SetFloat ("Ship", 2);
				PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money")-20000);
				}
			}
		
			// The equip button needs Ship2 to be exactly 1, while the buy branch above takes any
			// value at or below 0.
			if (PlayerPrefs.GetFloat ("Ship2") == 1 && (PlayerPrefs.GetFloat("Ship2tex") != 1 || PlayerPrefs.GetFloat("Ship") != 2)) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
					PlayerPrefs.SetFloat ("Ship2tex", 1);
					PlayerPrefs.SetFloat ("Ship", 2);
			}

		}
		
		// Until the ship is owned, schemes 2 and 3 draw only the thumbnails.
		if (tex == 2) if (PlayerPrefs.GetFloat ("Ship2") == 1) {
			if (PlayerPrefs.GetFloat ("Ship2tex2") == 0) {
				GUI.Label (new Rect (Screen.width / 10.8f, Screen.height / 1.83f, (buysize), (buysize / 2)), "10000", moneyn);
				if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.83f), (buysize), (buysize / 2)), " ", buy))
				if (PlayerPrefs.GetFloat ("money") >= 10000) {
				// A purchase makes scheme 2 current for ship 2 without changing Ship. When another
				// ship is in use, the equip button below still shows.
				PlayerPrefs.SetFloat ("Ship2tex2", 1);
					PlayerPrefs.SetFloat ("Ship2tex", 2);
				PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money")-10000);
				}
			}
		
			// Equip only appears when the scheme is owned and not already the current one for ship
			// 2, or when another ship is played.
			if (PlayerPrefs.GetFloat ("Ship2tex2") > 0 && (PlayerPrefs.GetFloat("Ship2tex") != 2 || PlayerPrefs.GetFloat("Ship") != 2)) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
					PlayerPrefs.SetFloat ("Ship2tex", 2);
					PlayerPrefs.SetFloat ("Ship", 2);
			}

		}
		
		// Follows the scheme 2 branch, with Ship2tex3 as its ownership key.
		if (tex == 3) if (PlayerPrefs.GetFloat ("Ship2") == 1) {
			if (PlayerPrefs.GetFloat ("Ship2tex3") == 0) {
				GUI.Label (new Rect (Screen.width / 10.8f, Screen.height / 1.83f, (buysize), (buysize / 2)), "10000", moneyn);
				if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.83f), (buysize), (buysize / 2)), " ", buy))
				if (PlayerPrefs.GetFloat ("money") >= 10000) {
				PlayerPrefs.SetFloat ("Ship2tex3", 1);
					PlayerPrefs.SetFloat ("Ship2tex", 3);
				PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money")-10000);
				}
			}
		
			if (PlayerPrefs.GetFloat ("Ship2tex3") > 0 && (PlayerPrefs.GetFloat("Ship2tex") != 3 || PlayerPrefs.GetFloat("Ship") != 2)) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
					PlayerPrefs.SetFloat ("Ship2tex", 3);
					PlayerPrefs.SetFloat ("Ship", 2);
			}
		
		}
		
		if (GUI.Button (new Rect ((Screen.width / 10.8f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex1)) tex = 1;
		if (GUI.Button (new Rect ((Screen.width / 2.7f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex2)) tex = 2;
		if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex3)) tex = 3;
		// Back destroys this object before loading ShipShop. Next and Home load their scene
		// without destroying it.
		if (GUI.Button (new Rect ((Screen.width/21.6f), by , bsize, (bsize/2)), "", back)) {
			Object.Destroy (this.gameObject);
			Application.LoadLevel ("ShipShop");
			Loading.load = 1;
		}
		if (GUI.Button (new Rect ((Screen.width/2.7f), by, bsize, (bsize/2)), "", next)) Application.LoadLevel ("Ship3");
		if (GUI.Button (new Rect ((Screen.width/1.44f), by, bsize, (bsize/2)), "", home)) {
			Application.LoadLevel ("Homescreen");
			Loading.load = 1;
		}
	}

	void Update () {
		// Here Escape goes to the home screen, not to the Shop scene as on ship 1's page.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Object.Destroy (this.gameObject);
			Application.LoadLevel ("Homescreen");
			Loading.load = 1;
		}
	}
}
