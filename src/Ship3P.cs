/*
 * Draws a skin picker for ship 3 with the same layout as Ship3 but no buying. Each swatch sets the
 * static tex, and the select button for that skin writes "Ship3tex" and sets "Ship" to 3. The
 * button is hidden when that skin is already active on ship 3. No ownership key is checked, so
 * every skin can be selected here. ShipShop reads this tex after Ship3.tex, so a non-zero value
 * here decides the painted texture.
 */
using UnityEngine;

public class Ship3P : MonoBehaviour {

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

	// Use this for initialization
	void Start () {
	
		buysize = Screen.width/5.4f;
		bsize = Screen.width/5.4f;
		by = Screen.height/1.28f;
		shipsize = Screen.width/1.44f;
		moneyn.fontSize = (int)(Screen.width/21.6f);
		tex=1;
	}
	
	
	void OnGUI()
	{
		// This unbraced if governs the whole if/else below it, and the blocks for tex 2 and 3
		// follow the same pattern.
		if(tex==1)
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
		if(tex==2)
		if(PlayerPrefs.GetFloat("Ship3tex")==2 && PlayerPrefs.GetFloat("Ship")==3)
		{
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/3.72f,Screen.height/1.83f, Screen.width/2.16f, buysize/2),(" "), select))
			{
				PlayerPrefs.SetFloat("Ship3tex", 2);
				PlayerPrefs.SetFloat("Ship",3);
			}
		}	
		if(tex==3)
		if(PlayerPrefs.GetFloat("Ship3tex")==3 && PlayerPrefs.GetFloat("Ship")==3)
		{

		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/3.72f,Screen.height/1.83f, Screen.width/2.16f, buysize/2),(" "), select))
			{
				PlayerPrefs.SetFloat("Ship3tex", 3);
				PlayerPrefs.SetFloat("Ship",3);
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
		// Back and home destroy this object before loading their scene and set Loading.load to 1
		// afterwards.
		if(GUI.Button(new Rect(Screen.width/21.6f,by,bsize,bsize/2), string.Empty,back))
		{
			Destroy(this.gameObject);
			Application.LoadLevel("ShipShop");
			Loading.load=1;
		}
		if(GUI.Button(new Rect(Screen.width/2.7f,by,bsize,bsize/2), string.Empty,next))
		{
			// Next opens the "Ship3" scene, which is the page with the purchase buttons, without
			// destroying this object.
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
