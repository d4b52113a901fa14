/*
 * Runs a shop page for ship 3 in Unity's immediate-mode GUI. The ship costs 20000, and its second
 * and third skins cost 10000 each; after that, any owned skin can be made active. Ownership and
 * the player's choice are stored in PlayerPrefs as "Ship3", "Ship3tex2" and "Ship3tex3", with the
 * active skin in "Ship3tex" and the played ship in "Ship". All of these are read fresh on every
 * OnGUI pass. The three swatch buttons set the static tex, which picks the block OnGUI draws and
 * the texture ShipShop paints.
 */
using UnityEngine;

public class Ship3 : MonoBehaviour {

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
	/// <summary>
	/// Static, so ShipShop reads it to paint the model. Start resets it to 1, and the picker's
	/// Ship3P.tex to 0, each time this page loads.
	/// </summary>
	public static float tex;

	// Use this for initialization
	void Start () {
	
		// Sizes scale with the screen. On a 1080 by 1920 screen, buysize and bsize are 200,
		// shipsize is 750, the bottom button row sits at y 1500, and the price font size is 50.
		buysize = Screen.width/5.4f;
		bsize = Screen.width/5.4f;
		by = Screen.height/1.28f;
		shipsize = Screen.width/1.44f;
		moneyn.fontSize = (int)(Screen.width/21.6f);
		tex=1;
		// ShipShop checks Ship3P.tex after Ship3.tex in the same frame, so a non-zero value left
		// over there would overwrite the texture chosen on this page.
		Ship3P.tex=0;
	}
	
	
	void OnGUI()
	{
		if(tex==1)
		{
		// Any positive value hides the buy button, but the select block below shows only when the
		// value is exactly 1.
		if(PlayerPrefs.GetFloat("Ship3")>0)
		{
		}
		else
		{
		GUI.Label(new Rect(Screen.width/10.8f,Screen.height/1.83f, buysize, buysize/2),"20000",moneyn);
			if(GUI.Button(new Rect(Screen.width/1.54f,Screen.height/1.83f, buysize, buysize/2),(" "), buy))
			{
				// With too little money the click does nothing. A purchase also makes ship 3 the
				// played ship but leaves "Ship3tex" as it was.
				if(PlayerPrefs.GetFloat ("money")>=20000)
				{
				PlayerPrefs.SetFloat("Ship3", 1);
				PlayerPrefs.SetFloat("Ship",3);
				PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-20000);
				}
			}
		}
		// This is read after the buy block, so a purchase made on this pass takes effect in the
		// same frame.
		if(PlayerPrefs.GetFloat("Ship3")==1)
		{
		if(PlayerPrefs.GetFloat("Ship3tex")==1 && PlayerPrefs.GetFloat("Ship")==3)
		{
		}
		else
		{
		if(GUI.Button(new Rect(Screen.width/3.72f,Screen.height/1.83f, Screen.width/2.16f, buysize/2),(" "), select))
		{
			PlayerPrefs.SetFloat("Ship3tex", 1);
			PlayerPrefs.SetFloat("Ship",3);
		}

		}		 
		}
		}
		if(tex==2 && PlayerPrefs.GetFloat("Ship3")==1)
		{
		if(PlayerPrefs.GetFloat("Ship3tex2")!=0)
		{
		}
		else
		{
		GUI.Label(new Rect(Screen.width/10.8f,Screen.height/1.83f, buysize, buysize/2),"10000",moneyn);
			if(GUI.Button(new Rect(Screen.width/1.54f,Screen.height/1.83f, buysize, buysize/2),(" "), buy))
			{
				// Buying this skin also makes it the active skin but does not set "Ship" to 3, so
				// its select button still appears while another ship is played.
				if(PlayerPrefs.GetFloat ("money")>=10000)
				{
				PlayerPrefs.SetFloat("Ship3tex2", 1);
				PlayerPrefs.SetFloat("Ship3tex", 2);
				PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-10000);
				}
			}
		}
		// No select button is drawn when this skin is already in use on the played ship.
		if(PlayerPrefs.GetFloat("Ship3tex2")>0 && PlayerPrefs.GetFloat("Ship3tex")==2 && PlayerPrefs.GetFloat("Ship")==3)
		{

		}
		else if(PlayerPrefs.GetFloat("Ship3tex2")>0)
		{
		if(GUI.Button(new Rect(Screen.width/3.72f,Screen.height/1.83f, Screen.width/2.16f, buysize/2),(" "), select))
		{
			PlayerPrefs.SetFloat("Ship3tex", 2);
			PlayerPrefs.SetFloat("Ship",3);
		}
		}
		}
		// Same flow as skin 2, keyed on "Ship3tex3" and the value 3.
		if(tex==3 && PlayerPrefs.GetFloat("Ship3")==1)
		{
		if(PlayerPrefs.GetFloat("Ship3tex3")!=0)
		{
		}
		else
		{
		GUI.Label(new Rect(Screen.width/10.8f,Screen.height/1.83f, buysize, buysize/2),"10000",moneyn);
			if(GUI.Button(new Rect(Screen.width/1.54f,Screen.height/1.83f, buysize, buysize/2),(" "), buy))
			{
				if(PlayerPrefs.GetFloat ("money")>=10000)
				{
				PlayerPrefs.SetFloat("Ship3tex3", 1);
				PlayerPrefs.SetFloat("Ship3tex", 3);
				PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-10000);
				}
			}
		}
		if(PlayerPrefs.GetFloat("Ship3tex3")>0 && PlayerPrefs.GetFloat("Ship3tex")==3 && PlayerPrefs.GetFloat("Ship")==3)
		{

		}
		else if(PlayerPrefs.GetFloat("Ship3tex3")>0)
		{
		if(GUI.Button(new Rect(Screen.width/3.72f,Screen.height/1.83f, Screen.width/2.16f, buysize/2),(" "), select))
		{
			PlayerPrefs.SetFloat("Ship3tex", 3);
			PlayerPrefs.SetFloat("Ship",3);
		}
		}
		}
		
		if(GUI.Button(new Rect( Screen.width/10.8f,Screen.height/1.53f,Screen.width/5.4f,Screen.width/5.4f), ("   "), tex1))
		{
			tex=1;
		}
		if(GUI.Button(new Rect( Screen.width/2.7f,Screen.height/1.53f,Screen.width/5.4f,Screen.width/5.4f), ("   "), tex2))
		{
			tex=2;
		}
		if(GUI.Button(new Rect( Screen.width/1.54f,Screen.height/1.53f,Screen.width/5.4f,Screen.width/5.4f), ("   "), tex3))
		{
			tex=3;
		}
		// Back and home destroy this object, load their scene and only then set Loading.load to 1;
		// Escape in Update does the same as home.
		if(GUI.Button(new Rect(Screen.width/21.6f,by,bsize,bsize/2), string.Empty,back))
		{
			Destroy(this.gameObject);
			Application.LoadLevel("ShipShop");
			Loading.load=1;
		}
		// Loads the "Ship3" scene again without destroying this object or setting Loading.load.
		if(GUI.Button(new Rect(Screen.width/2.7f,by,bsize,bsize/2), string.Empty,next))
		{
			Application.LoadLevel("Ship3");
		}
		if(GUI.Button(new Rect(Screen.width/1.44f,by,bsize,bsize/2), string.Empty,home))
		{
			Destroy(this.gameObject);
			Application.LoadLevel("Homescreen");
			Loading.load=1;
		}
	
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Destroy(this.gameObject);
			Application.LoadLevel("Homescreen");
			Loading.load=1;
		}
	}
}
