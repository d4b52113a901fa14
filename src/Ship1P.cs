/*
 * Draws an equip-only page for ship 1: any of its three schemes can be made current with no price,
 * balance or ownership check. The static tex, reset to 1 in Start and set by the thumbnails,
 * decides which equip button shows. A choice writes Ship1tex and sets Ship to 1 in PlayerPrefs.
 */
using UnityEngine;

public class Ship1P : MonoBehaviour {

	public GUIStyle bg;
	public GUIStyle title;

	public GUIStyle pbg;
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
	/// Uses the same width-based layout as the buying page, so on a 1080-pixel-wide screen bsize is
	/// 300 and buysize 200.
	/// </summary>
	void Start () {
		buysize = (Screen.width/5.4f);
		bsize = (Screen.width/3.6f);
		by = Screen.height/1.28f;
		shipsize = (Screen.width/1.44f);
		moneyn.fontSize = Screen.width/18;

		tex = 1;
	}

	void OnGUI () {
		GUI.Label (new Rect(0, Screen.height/38.4f, Screen.width, Screen.height/19.2f), "", title);

		// The button hides only while this scheme is current and ship 1 is in use. On a fresh
		// install both keys read 0, so it shows.
		if (tex == 1) if(PlayerPrefs.GetFloat("Ship1tex") != 1 || PlayerPrefs.GetFloat("Ship") != 1) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
			PlayerPrefs.SetFloat("Ship1tex", 1);
			PlayerPrefs.SetFloat("Ship", 1);
		}
		
		if (tex == 2) if(PlayerPrefs.GetFloat("Ship1tex") != 2 || PlayerPrefs.GetFloat("Ship") != 1) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
			PlayerPrefs.SetFloat("Ship1tex", 2);
			PlayerPrefs.SetFloat("Ship", 1);
		}
		
		if (tex == 3) if(PlayerPrefs.GetFloat("Ship1tex") != 3 || PlayerPrefs.GetFloat("Ship") != 1) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
			PlayerPrefs.SetFloat("Ship1tex", 3);
			PlayerPrefs.SetFloat("Ship", 1);
		}

		// These change tex only, so the equip button for the new choice appears on the next OnGUI
		// call.
		if (GUI.Button (new Rect ((Screen.width / 10.8f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex1)) tex = 1;
		if (GUI.Button (new Rect ((Screen.width / 2.7f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "  ", tex2)) tex = 2;
		if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), " ", tex3)) tex = 3;
		// Next and Home destroy this object before loading their scene.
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
		// Escape goes back to the Shop scene.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Object.Destroy (this.gameObject);
			Application.LoadLevel ("Shop");
		}
	}
}
