/*
 * Draws a shop page for ship 1 with Unity's immediate-mode GUI, where the player previews, buys
 * and equips its three paint schemes. The static tex holds the scheme on show. The three thumbnail
 * buttons set it, and each OnGUI pass reads it to pick which preview, price tag and buy or equip
 * button to draw. Purchases and choices persist in PlayerPrefs: money holds the balance, Ship1tex2
 * and Ship1tex3 flag owned schemes, Ship1tex holds the chosen scheme and Ship the ship in use.
 * Scheme 1 needs no purchase.
 */
using UnityEngine;

public class Ship1 : MonoBehaviour {

	public GUIStyle bg;
	public GUIStyle title;

	public GUIStyle pbg;
	public GUIStyle home;
	public GUIStyle next;
	public GUIStyle back;
	public GUIStyle buy;
	public GUIStyle select;
	public GUIStyle ship;
	public GUIStyle ship2;
	public GUIStyle ship3;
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
	/// Sizes scale with the screen so the layout fits any resolution: on a 1080 by 1920 screen
	/// buysize is 200, bsize 300, shipsize 750, the price font 60 and by 1500.
	/// </summary>
	void Start () {
		buysize = (Screen.width/5.4f);
		bsize = (Screen.width/3.6f);
		by = Screen.height/1.28f;
		shipsize = (Screen.width/1.44f);
		moneyn.fontSize = Screen.width/18;

		// Static fields survive scene loads, so the page is put back on scheme 1 each time it
		// opens.
		tex = 1;
		// The picker's index outlives its page; cleared so the preview shows this page's skin.
		Ship1P.tex = 0;
	}

	void OnGUI () {
		GUI.Label (new Rect(0, Screen.height/38.4f, Screen.width, Screen.height/19.2f), "", title);

		// Equip shows while this scheme is not ship 1's saved one or the saved "Ship" is another
		// ship.
		if (tex == 1 && (PlayerPrefs.GetFloat("Ship1tex") != 1 || PlayerPrefs.GetFloat("Ship") != 1)) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
			PlayerPrefs.SetFloat("Ship1tex", 1);
			PlayerPrefs.SetFloat("Ship", 1);
		}

		if (tex == 2) {
			GUI.Label (new Rect (Screen.width/6.54f, Screen.height/9.6f, shipsize, shipsize), "", ship2);
			// GetFloat returns 0 for a key never saved, so on a fresh install the price and buy
			// button show.
			if (PlayerPrefs.GetFloat ("Ship1tex2") == 0) {
				GUI.Label (new Rect (Screen.width / 10.8f, Screen.height / 1.83f, (buysize), (buysize / 2)), "10000", moneyn);
				// The "10000" label is only text; the balance check and the deduction use their
				// own constants. With money below 10000 the click does nothing. A purchase also
				// makes the scheme current for ship 1 but leaves Ship unchanged.
				if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.83f), (buysize), (buysize / 2)), " ", buy))
				if (PlayerPrefs.GetFloat ("money") >= 10000) {
				PlayerPrefs.SetFloat ("Ship1tex2", 1);
				PlayerPrefs.SetFloat ("Ship1tex", 2);
				PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money")-10000);
				}
			}
		
			// With Ship1tex 2 and Ship 1 the condition is false and no equip button shows; with
			// Ship 2 the button returns.
			if (PlayerPrefs.GetFloat ("Ship1tex2") > 0 && (PlayerPrefs.GetFloat("Ship1tex") != 2 || PlayerPrefs.GetFloat("Ship") != 1)) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
					PlayerPrefs.SetFloat ("Ship1tex", 2);
					PlayerPrefs.SetFloat ("Ship", 1);
			}

		}
		
		if (tex == 3) {
			GUI.Label (new Rect (Screen.width/6.54f, Screen.height/9.6f, shipsize, shipsize), "", ship3);
			if (PlayerPrefs.GetFloat ("Ship1tex3") == 0) {
				GUI.Label (new Rect (Screen.width / 10.8f, Screen.height / 1.83f, (buysize), (buysize / 2)), "10000", moneyn);
				if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.83f), (buysize), (buysize / 2)), " ", buy))
				if (PlayerPrefs.GetFloat ("money") >= 10000) {
				PlayerPrefs.SetFloat ("Ship1tex3", 1);
				PlayerPrefs.SetFloat ("Ship1tex", 3);
				PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money")-10000);
				}
			}
		
			if (PlayerPrefs.GetFloat ("Ship1tex3") > 0 && (PlayerPrefs.GetFloat("Ship1tex") != 3 || PlayerPrefs.GetFloat("Ship") != 1)) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
					PlayerPrefs.SetFloat ("Ship1tex", 3);
					PlayerPrefs.SetFloat ("Ship", 1);
			}
		}

		// GUI.Button is true only in the pass that handles the click, so these only change tex and
		// the preview follows on the next pass.
		if (GUI.Button (new Rect ((Screen.width / 10.8f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex1)) tex = 1;
		if (GUI.Button (new Rect ((Screen.width / 2.7f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "  ", tex2)) tex = 2;
		if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), " ", tex3)) tex = 3;
		// Both exits destroy this object and then load their scene: Next goes to ship 2's page and
		// Home to the home screen.
		if (GUI.Button (new Rect ((Screen.width/2.7f), by , bsize, (bsize/2)), "", next)) {
			Object.Destroy (this.gameObject);
			Application.LoadLevel ("Ship2");
		}
		if (GUI.Button (new Rect ((Screen.width/1.44f), by, bsize, (bsize/2)), "", home)) {
			Object.Destroy (this.gameObject);
			Application.LoadLevel ("Homescreen");
		}
	}

	void Update () {
		// Escape, which is also the Android back key, returns to the Shop scene.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Object.Destroy (this.gameObject);
			Application.LoadLevel ("Shop");
		}
	}
}
