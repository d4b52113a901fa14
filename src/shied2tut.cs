/*
 * Shows the tutss label while Stats.level is 606 and gamescreengui.p is 1. On any other level it
 * draws the shield tutorial banners based on the player's z position.
 */
using UnityEngine;

public class shied2tut : MonoBehaviour {

	public GUIStyle tut;
	public GUIStyle obs2;
	public GUIStyle tutss;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}



	void OnGUI () {
		if(Stats.level==606)
		{
			if(gamescreengui.p==1)
			{
				GUI.Label(new Rect(0,Screen.height/1.6f,Screen.width,Screen.height/4.8f), " " , tutss);
			}
		}
		else
		{
		// This unbraced if guards only the next if, so the obs2 banner below is drawn regardless
		// of "Shield2".
		if(PlayerPrefs.GetFloat ("Shield2")>0)
		if(Movement.playerz<23 && Movement.playerz>-20)
		{
			GUI.Label(new Rect(0,Screen.height/6.4f,Screen.width,Screen.height/19.2f), " " , tut);
		}
		if(Movement.playerz<28 && Movement.playerz>-48)
		{
			GUI.Label(new Rect(0,Screen.height/4.8f,Screen.width,Screen.height/19.2f), " " , obs2);
		}
		}

	}
}
