/*
 * Draws the in-run HUD and pause screens and drives the run's shared static state. The pause
 * button saves Movement's speed, stops movement and sets p to 1. Resume restores the saved speed.
 * Exit and Home reset the Pcollision and Movement statics before loading another scene. The power
 * menu, open when pu is 1, spends the PlayerPrefs item counters bought in the shop.
 */
using UnityEngine;

public class gamescreengui : MonoBehaviour {
public GUIStyle score;
public GUIStyle text;
public GUIStyle pause;
public GUIStyle resume;
public GUIStyle ee;
public GUIStyle health;
public GUIStyle sbar;
public GUIStyle spu;
public GUIStyle s2pu;
public GUIStyle Back;
public GUIStyle Home;
public GUIStyle pubg;
public GUIStyle skip;
public GUIStyle add1h;
public GUIStyle add2h;
public GUIStyle extrascore;
public GUIStyle repairstyle;
public static int p;
public static int rs;
public static int pu;
public float hsize;
public float y;
public float pusize;
public float pux;
public static float sbarh;
public static float s2barh;
public float buttonx;
public float Scorex;
public float Scorew;
public float Scoreh;
public float	h1x;
public float h2x;
public float h3x;
public float h4x;
public float h5x;
public float psize;

	// Use this for initialization
	public void Start () {
	// Start derives all sizes from the screen. On a 1080-wide screen, pusize is 150 and hsize is
	// 45.
	pusize=Screen.width/7.2f;
	hsize=Screen.width/24;
	y=Screen.height/77;
	score.normal.textColor=Color.white;
	score.fontSize=Screen.width/18;
	pux=Screen.width/2.27f;
	sbarh=Screen.height/7.68f;
	s2barh=Screen.height/7.68f;
	buttonx=Screen.width/100;
	Scorex=Screen.width/2.7f;
	Scorew=Screen.width/3.6f;
	Scoreh=Screen.width/10;
	h1x=Screen.width/1.44f;
	h2x=Screen.width/1.35f;
	h3x=Screen.width/1.27f;
	h4x=Screen.width/1.2f;
	h5x=Screen.width/1.14f;
	psize=Screen.width/10.8f;
	text.normal.textColor=Color.white;
	text.fontSize=Screen.width/36;
	}
	
	public void OnGUI() {
	if(p==0){
	if(GUI.Button(new Rect(buttonx,y,psize,psize)," ",pause)){
	if(p==0)
	{
	// The speed is stored before zeroing, so resume can restore it. Enemy speed is not stored, and
	// resume sets it back to a fixed 0.15.
	Movement.oldmoveSpeed=Movement.moveSpeed;
	Movement.moveSpeed=0;
	Emovement.eSpeed=0;
	p=1;}
	}
	}
	// PAUSE OPEN
	if(p==1){
//RESUME
	if(GUI.Button(new Rect(buttonx,y,Screen.width/10,Screen.width/10)," ",resume)){
	Movement.moveSpeed=Movement.oldmoveSpeed;
	Emovement.eSpeed=0.15f;
	p=0;
	if(pu==1){
	pu=0;}
	}
//EXIT
	if(GUI.Button(new Rect(buttonx,Screen.height/9.5f,Screen.width/7.2f,Screen.width/14.4f)," ",Back)){
	Pcollision.shieldTimer=0;
	Movement.moveSpeed=0;
	Movement.moveSpeed=0.15f;
	Pcollision.health=3;
	Pcollision.boostTimer=0;
	Pcollision.stopTimer=0;
	Pcollision.xTimer=0;
	Movement.shield2timer=0;
	Pcollision.speed=0.15f;
	Resources.UnloadUnusedAssets();
	// A Stats.level of 1705 returns to the Erunner scene, and any other level returns to Campaign.
	if(Stats.level==1705)
	{
	Application.LoadLevel("Erunner");
	p=0;
	}else{
	Application.LoadLevel("Campaign");}
	p=0;}
//Main Menu
	if(GUI.Button(new Rect(buttonx,Screen.height/4.8f,Screen.width/7.2f,Screen.width/14.4f)," ",Home)){
	Movement.moveSpeed=0;
	Movement.moveSpeed=0.15f;
	Pcollision.health=3;
	Pcollision.boostTimer=0;
	Pcollision.stopTimer=0;
	Pcollision.xTimer=0;
	Pcollision.shieldTimer=0;
	Movement.shield2timer=0;
	Application.LoadLevel("Homescreen");
	p=0;
	Loading.load=1;}
//power menu
if(pu==1){
	GUI.Box(new Rect(Screen.width/2.5f,Screen.height/9.6f,Screen.width/2.16f,Screen.height/2.4f),"",pubg);
// Add 1 HP
	if(PlayerPrefs.GetFloat("add1health")<=0){}
	else{ 
	GUI.Label(new Rect(Screen.width/1.66f,Screen.height/5.9f,pusize/2,pusize/4),"* "+PlayerPrefs.GetFloat("add1health"),score);
	if(GUI.Button(new Rect(pux,Screen.height/7.68f,pusize,pusize),"",add1h)){
	PlayerPrefs.SetFloat("add1health",PlayerPrefs.GetFloat("add1health")-1);
	pu=0;
	Pcollision.health+=1;
	p=0;}}
//Add 2 HP
	if(PlayerPrefs.GetFloat("add2health")<=0){}
	else{
	GUI.Label(new Rect(Screen.width/1.66f,Screen.height/3.65f,pusize/2,pusize/4),"* "+PlayerPrefs.GetFloat("add2health"),score);
	if(GUI.Button(new Rect(pux,Screen.height/4.27f,pusize,pusize),"",add2h)){
	PlayerPrefs.SetFloat("add2health",PlayerPrefs.GetFloat("add2health")-1);
	pu=0;
	Pcollision.health+=2;
	p=0;}
	}
// EXTRA SCORE PICKUP
	if(PlayerPrefs.GetFloat("scorepickup")<=0){}
	else {
	GUI.Label(new Rect(Screen.width/1.66f,Screen.height/2.65f,pusize/2,pusize/4),"* "+PlayerPrefs.GetFloat("scorepickup"),score);
	if(GUI.Button(new Rect(pux,Screen.height/2.95f,pusize,pusize),"",extrascore)){
	PlayerPrefs.SetFloat("scorepickup",PlayerPrefs.GetFloat("scorepickup")-1);
	pu=0;
	Pcollision.scorex=1;
	p=0;}
	}
//SKIP BUTTON
	if(GUI.Button(new Rect(pux,Screen.height/2.26f,Screen.width/7.2f,Screen.height/25.6f),"",skip)){
	pu=0;
	p=0;}
	}
//UI
if(Pcollision.health==0){
if(PlayerPrefs.GetFloat("Repair")<=0){}
else{
if(Stats.level==1705){
GUI.Box(new Rect(Screen.width/2.7f,Screen.height/2.95f,Screen.width/2.16f,Screen.height/5.05f),"",pubg);
GUI.Label(new Rect(Screen.width/1.74f,Screen.height/2.56f,pusize/2,pusize/4),"* "+PlayerPrefs.GetFloat("Repair"),score);
if(GUI.Button(new Rect(Screen.width/2.4f,Screen.height/2.74f,pusize,pusize),"",repairstyle)){
PlayerPrefs.SetFloat("Repair",PlayerPrefs.GetFloat("Repair")-1);
// The revive sets health to 2, starts a two-unit shield timer, turns on the shield HUD with s, and
// sets rs to 1.
Pcollision.health=2;
pu=0;
p=0;
Pcollision.shieldTimer=2;
Pcollision.s=1;
rs=1;
}
// Declining the revive resets the run statics as Exit does, then sets Erunner.de to 1.
if(GUI.Button(new Rect(Screen.width/2.4f,Screen.height/2.13f,Screen.width/7.2f,Screen.height/21.6f)," ",skip)){
Pcollision.shieldTimer=0;
Movement.moveSpeed=0;
Movement.moveSpeed=0.15f;
Pcollision.health=3;
Pcollision.boostTimer=0;
Pcollision.stopTimer=0;
Pcollision.xTimer=0;
Movement.shield2timer=0;
p=0;
Resources.UnloadUnusedAssets();
Erunner.de=1;}
}}}}
// Shield bars are drawn at heights sbarh and s2barh. These statics start at one seventh-ish of
// screen height (divided by 7.68), and other code can change them.
if(Pcollision.s==1){
GUI.Label(new Rect(Screen.width/1.096f,Screen.height/8.72f,Screen.width/13.5f,130)," ",pubg);
GUI.Label(new Rect(Screen.width/1.08f,Screen.height/8,Screen.width/21.6f,Screen.width/21.6f)," ",spu);
GUI.Label(new Rect(Screen.width/1.08f,Screen.height/6.4f,Screen.width/21.6f,sbarh)," ",sbar);
}

if(Movement.shield2==1){
GUI.Label(new Rect(Screen.width/30.85f,Screen.height/8.72f,Screen.width/13.5f,130)," ",pubg);
GUI.Label(new Rect(Screen.width/21.6f,Screen.height/8,Screen.width/21.6f,Screen.width/21.6f)," ",s2pu);
GUI.Label(new Rect(Screen.width/21.6f,Screen.height/6.4f,Screen.width/21.6f,s2barh)," ",sbar);
GUI.Label(new Rect(Screen.width/9.81f,Screen.height/8.72f,Screen.width/21.6f,Screen.width/21.6f)," * "+PlayerPrefs.GetFloat("Shield2"),text);
}
GUI.Label(new Rect(Scorex,y,Scorew,Scoreh)," "+Mathf.Round(Pcollision.score),score);
// One heart is drawn per point of health, up to five. With health 3, the hearts appear at h1x, h2x
// and h3x, and the checks for more than 3 and more than 4 fail.
if(Pcollision.health>0){
GUI.Label(new Rect(h1x,y,hsize,hsize),"  ",health);
}
if(Pcollision.health>1){
GUI.Label(new Rect(h2x,y,hsize,hsize),"  ",health);
}
if(Pcollision.health>2){
GUI.Label(new Rect(h3x,y,hsize,hsize),"  ",health);
}
if(Pcollision.health>3){
GUI.Label(new Rect(h4x,y,hsize,hsize),"  ",health);
}
if(Pcollision.health>4){
GUI.Label(new Rect(h5x,y,hsize,hsize),"  ",health);
}
if(Emovement.eTimer==1){
	GUI.Label(new Rect(0,Screen.height/15.36f,Screen.width,Screen.height/25.6f)," ",ee);
}

}
}
