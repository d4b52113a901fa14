/*
 * Draws an equip-only page for ship 2: any of its three schemes can be made current with no
 * purchase, balance or ownership check, and the Ship2 key is not read. The static tex, reset to 1
 * in Start and changed by the thumbnails, picks which equip button shows. A choice writes Ship2tex
 * and sets Ship to 2 in PlayerPrefs.
 */
using UnityEngine;

public class Ship2P : MonoBehaviour {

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
	/// Uses the layout of ship 2's buying page, where bsize and buysize are both a fifth of the
	/// screen width.
	/// </summary>
	void Start () {
		buysize = (Screen.width/5.4f);
		bsize = (Screen.width/5.4f);
		by = Screen.height/1.28f;
		shipsize = (Screen.width/1.44f);
		moneyn.fontSize = (int)(Screen.width/21.6f);
		tex = 1;
	}

	void OnGUI () {
		// The button hides only while this scheme is current and ship 2 is in use. With Ship2tex 1
		// and Ship 1 it still shows.
		if (tex == 1) if(PlayerPrefs.GetFloat("Ship2tex") != 1 || PlayerPrefs.GetFloat("Ship") != 2) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
			PlayerPrefs.SetFloat("Ship2tex", 1);
			PlayerPrefs.SetFloat("Ship", 2);
		}
		
		if (tex == 2) if(PlayerPrefs.GetFloat("Ship2tex") != 2 || PlayerPrefs.GetFloat("Ship") != 2) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
			PlayerPrefs.SetFloat("Ship2tex", 2);
			PlayerPrefs.SetFloat("Ship", 2);
		}
		
		if (tex == 3) if(PlayerPrefs.GetFloat("Ship2tex") != 3 || PlayerPrefs.GetFloat("Ship") != 2) if (GUI.Button (new Rect ((Screen.width / 3.72f), (Screen.height / 1.83f), (Screen.width/2.16f), (buysize / 2)), " ", select)) {
			PlayerPrefs.SetFloat("Ship2tex", 3);
			PlayerPrefs.SetFloat("Ship", 2);
		}
		
		// Thumbnail clicks change tex only, so the matching equip button appears on the next OnGUI
		// call.
		if (GUI.Button (new Rect ((Screen.width / 10.8f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex1)) tex = 1;
		if (GUI.Button (new Rect ((Screen.width / 2.7f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex2)) tex = 2;
		if (GUI.Button (new Rect ((Screen.width / 1.54f), (Screen.height / 1.53f), (Screen.width/5.4f), (Screen.width/5.4f)), "   ", tex3)) tex = 3;
		// Only Back destroys this object. Next and Home load their scene directly, and every exit
		// except Next sets Loading.load to 1.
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
		// Escape destroys this object and goes to the home screen.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Object.Destroy (this.gameObject);
			Application.LoadLevel ("Homescreen");
			Loading.load = 1;
		}
	}
}
