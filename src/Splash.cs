/*
 * Fades in a logo and then a second logo over a seven-second countdown, then loads Homescreen. A
 * touch skips ahead only when "level1score" has been saved above zero.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	public GUIStyle logo;
	public GUIStyle tlogo;
	public float a;
	public float b;
	public float splashtimer;
	public void Start () {
		Color c=GUI.color;
		c.a=0;
		GUI.color=c;
		a=0;
		b=0;
		splashtimer=7f;
	}
	
	public void OnGUI() {
		Color c=GUI.color;
		c.a=a;
		GUI.color=c;
		GUI.Label(new Rect(0,Screen.height/3,Screen.width,Screen.height/5.48f),"",logo);

		if(splashtimer<3.5f){
		c=GUI.color;
		c.a=b;
		GUI.color=c;
		GUI.Label(new Rect(0,Screen.height/3,Screen.width,Screen.height/5.48f),"",tlogo);}
	}

	public void Update () {
		// Count the total number of touches.
		int touchCount = 0;
		// Count each touch.
		foreach ( Touch touch in Input.touches )
		 {
		  if ( touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled ) {
		   // touch is in progress
		   touchCount++;
		  }
		}
		// The alpha values grow per frame, not per second. At 0.008 per frame, the first logo
		// reaches full opacity after 125 frames. The second logo starts fading once 3.5 seconds
		// remain.
		if(a<1){
		a+=0.008f;}
		if(splashtimer<3.5f){
		if(b<1){
		b+=0.007f;}
		}
		if(splashtimer> 0) {
	    splashtimer -= Time.deltaTime;
	   	 }
		if (splashtimer <= 0){ 
		Destroy(gameObject);
		Application.LoadLevel("Homescreen");}
		//skip
		if(touchCount>0)

		{
		// A player with no saved level-one score cannot skip by touch and must wait for the timer.
		if(PlayerPrefs.GetFloat("level1score")<=0){}
		else{
		Application.LoadLevel("Homescreen");
		Destroy(gameObject);}
		}
	}
}
