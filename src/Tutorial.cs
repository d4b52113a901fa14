/*
 * Draws a fixed top banner and, below it, at most one hint chosen by the player's z position from
 * Movement.playerz. The hint images come from the GUIStyles.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	public GUIStyle boost;
	public GUIStyle obs;
	public GUIStyle obs2;
	public GUIStyle stop;
	public GUIStyle tut;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}



	void OnGUI () {
		GUI.Label(new Rect(0,Screen.height/7.68f,Screen.width,Screen.height/19.2f), " " , tut);
		// The bounds are strict, so z = 30 or z = -15 shows no hint, while z = 50 shows obs.
		if(Movement.playerz<72 && Movement.playerz>30)
		{
		GUI.Label(new Rect(0,Screen.height/4.8f,Screen.width,Screen.height/19.2f), " " , obs);
		}
		if(Movement.playerz<30 && Movement.playerz>-10)
		{
		GUI.Label(new Rect(0,Screen.height/4.8f,Screen.width,Screen.height/19.2f), " " , boost);
		}
		if(Movement.playerz<-20 && Movement.playerz>-55)
		{
		GUI.Label(new Rect(0,Screen.height/4.8f,Screen.width,Screen.height/19.2f), " " , stop);
		}
		if(Movement.playerz<-60 && Movement.playerz>-125)
		{
		GUI.Label(new Rect(0,Screen.height/4.8f,Screen.width,Screen.height/19.2f), " " , obs2);
		}
	}
}
