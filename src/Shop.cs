/*
 * Draws the item shop with immediate-mode GUI and sells five consumables for coins. It keeps every
 * value in PlayerPrefs. A purchase subtracts its price from the "money" key and adds one to the
 * item's counter key. The in-game pause screen reads those same counters and spends them. Start
 * must run before OnGUI, because every row's position and size comes from fields Start derives
 * from the screen. Leaving the shop, by the home button or Escape, reloads the Homescreen scene.
 */
using UnityEngine;

public class Shop : MonoBehaviour {
public GUIStyle bg;
public GUIStyle home;
public GUIStyle pbg;
public GUIStyle buy;
public GUIStyle ships;
public GUIStyle store;
public GUIStyle title;
public GUIStyle add1h;
public GUIStyle add2h;
public GUIStyle extrascore;
public GUIStyle repairstyle;
public GUIStyle shield2;
public GUIStyle money;
public GUIStyle tmoney;
public GUIStyle text;
public float plx;
public float tx;
public float psize;
public float pbglx;
public float pbgrx;
public float pbgw;
public float pbgh;
public float pricelx;
public float pricerx;
public float csize;

public void Start()
{
// Sizes are fixed fractions of the screen, so the layout scales with resolution. On a
// 1080-pixel-wide screen, plx is 100, tx is 200, psize is 150 and csize is 40.
plx=Screen.width/10.8f;
tx=Screen.width/5.4f;
psize=Screen.width/7.2f;
pbglx=Screen.width/21.6f;
pbgrx=Screen.width/1.96f;
pbgw=Screen.width/1.4f;
pbgh=Screen.height/9.6f;
pricelx=Screen.width/3.6f;
pricerx=Screen.width/1.33f;
csize=Screen.width/27;
text.fontSize=Screen.width/35;
tmoney.fontSize=Screen.width/30;
}
public void OnGUI() {
GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",bg);
GUI.Label(new Rect(0,Screen.height/38.4f,Screen.width,Screen.height/19.2f),"",title);

//add 1 health


GUI.Box(new Rect(pbglx,Screen.height/9.6f,pbgw,pbgh),"",pbg);
GUI.Label(new Rect(plx,Screen.height/8.9f,psize,psize),"",add1h);
GUI.Label(new Rect(pricelx,Screen.height/8.55f,psize,psize/2),"Increase Health by 1",text);
GUI.Label(new Rect(pricelx,Screen.height/6.4f,psize,psize/2),"1000",tmoney);
GUI.Label(new Rect(Screen.width/2.4f,Screen.height/6,csize,csize)," ",money);
// The price and label strings are typed separately from the numbers in each check below, so a
// price change must edit both.
if(GUI.Button(new Rect(Screen.width/1.8f,Screen.height/6.4f,psize,psize/2)," ",buy)){
// A purchase only goes through when the balance is at least the price. At exactly 1000 coins the
// balance drops to 0. With less, the click does nothing.
if(PlayerPrefs.GetFloat("money")<1000){}
else{
// The counter rises by one per click with no upper limit. gamescreengui subtracts one from it each
// time the item is used during a run.
PlayerPrefs.SetFloat("add1health",PlayerPrefs.GetFloat("add1health")+1);
PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-1000);
}
}

//add 2 health
GUI.Box(new Rect(pbglx,Screen.height/4.266f,pbgw,pbgh),"",pbg);
GUI.Label(new Rect(plx,Screen.height/4.13f,psize,psize),"",add2h);
GUI.Label(new Rect(pricelx,Screen.height/4.04f,psize,psize/2),"Increase Health by 2",text);
GUI.Label(new Rect(pricelx,Screen.height/3.5f,psize,psize/2),"2500",tmoney);
GUI.Label(new Rect(Screen.width/2.4f,Screen.height/3.36f,csize,csize)," ",money);
// Every row repeats the same pattern: the vertical fraction of Screen.height places the row, and a
// fixed price guards the stock increment.
if(GUI.Button(new Rect(Screen.width/1.8f,Screen.height/3.5f,psize,psize/2)," ",buy)){
if(PlayerPrefs.GetFloat("money")<2500){}
else{
PlayerPrefs.SetFloat("add2health",PlayerPrefs.GetFloat("add2health")+1);
PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-2500);
}
}

//shield 2
GUI.Box(new Rect(pbglx,Screen.height/2.74f,pbgw,pbgh),"",pbg);
GUI.Label(new Rect(plx,Screen.height/2.68f,psize,psize),"",shield2);
GUI.Label(new Rect(pricelx,Screen.height/2.65f,psize,psize/2),"Protects the ship",text);
GUI.Label(new Rect(pricelx,Screen.height/2.52f,psize,psize/2)," when activated",text);
GUI.Label(new Rect(pricelx,Screen.height/2.4f,psize,psize/2),"300",tmoney);
GUI.Label(new Rect(Screen.width/2.4f,Screen.height/2.34f,csize,csize)," ",money);
if(GUI.Button(new Rect(Screen.width/1.8f,Screen.height/2.4f,psize,psize/2)," ",buy)){
if(PlayerPrefs.GetFloat("money")<300){}
else{
PlayerPrefs.SetFloat("Shield2",PlayerPrefs.GetFloat("Shield2")+1);
PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-300);
}
}
//extra score
GUI.Box(new Rect(pbglx,Screen.height/2.02f,pbgw,pbgh),"",pbg);
GUI.Label(new Rect(plx,Screen.height/1.99f,psize,psize),"",extrascore);
GUI.Label(new Rect(pricelx,Screen.height/1.97f,psize,psize/2),"Earn extra score",text);
GUI.Label(new Rect(pricelx,Screen.height/1.82f,psize,psize/2),"2000",tmoney);
GUI.Label(new Rect(Screen.width/2.4f,Screen.height/1.785f,csize,csize)," ",money);
if(GUI.Button(new Rect(Screen.width/1.8f,Screen.height/1.83f,psize,psize/2)," ",buy)){
if(PlayerPrefs.GetFloat("money")<2000){}
else{
PlayerPrefs.SetFloat("scorepickup",PlayerPrefs.GetFloat("scorepickup")+1);
PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-2000);
}
}

//repair
GUI.Box(new Rect(pbglx,Screen.height/1.6f,pbgw,pbgh),"",pbg);
GUI.Label(new Rect(plx,Screen.height/1.58f,psize,psize),"",repairstyle);
GUI.Label(new Rect(pricelx,Screen.height/1.57f,psize,psize/2),"Repair & Revive ship",text);
GUI.Label(new Rect(pricelx,Screen.height/1.477f,psize,psize/2),"5000",tmoney);
GUI.Label(new Rect(Screen.width/2.4f,Screen.height/1.447f,csize,csize)," ",money);
if(GUI.Button(new Rect(Screen.width/1.8f,Screen.height/1.477f,psize,psize/2)," ",buy)){
if(PlayerPrefs.GetFloat("money")<5000){}
else{
PlayerPrefs.SetFloat("Repair",PlayerPrefs.GetFloat("Repair")+1);
PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-5000);
}
}

// Shows the coin icon and the current balance, rounded by nothing, as the float PlayerPrefs
// stores.
GUI.Label(new Rect(Screen.width/7.2f,Screen.height/1.28f,Screen.width/10.8f,Screen.width/10.8f)," ",money);
GUI.Label(new Rect(Screen.width/3.6f,Screen.height/1.28f,Screen.width/10.8f,Screen.width/10.8f)," "+PlayerPrefs.GetFloat("money"),tmoney);

// Destroys the shop object before loading Homescreen and sets Loading.load to 1. The Escape
// handler in Update does the same three steps.
if(GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.28f,Screen.width/5.4f,Screen.width/10.8f),"",home)){
Destroy(gameObject);
Application.LoadLevel("Homescreen");
Loading.load=1;
}
// Display add 1 health
GUI.Label(new Rect(Screen.width/1.27f,Screen.height/7.68f,Screen.width/14.4f,Screen.width/14.4f)," ",add1h);
GUI.Label(new Rect(Screen.width/1.15f,Screen.height/7.68f,Screen.width/14.4f,Screen.width/14.4f),"*"+PlayerPrefs.GetFloat("add1health"),text);

// Display add 2 health
GUI.Label(new Rect(Screen.width/1.27f,Screen.height/3.84f,Screen.width/14.4f,Screen.width/14.4f)," ",add2h);
GUI.Label(new Rect(Screen.width/1.15f,Screen.height/3.84f,Screen.width/14.4f,Screen.width/14.4f),"*"+PlayerPrefs.GetFloat("add2health"),text);

// Display extra shield
GUI.Label(new Rect(Screen.width/1.27f,Screen.height/2.56f,Screen.width/14.4f,Screen.width/14.4f)," ",shield2);
GUI.Label(new Rect(Screen.width/1.15f,Screen.height/2.56f,Screen.width/14.4f,Screen.width/14.4f),"*"+PlayerPrefs.GetFloat("Shield2"),text);

// Display extra score
GUI.Label(new Rect(Screen.width/1.27f,Screen.height/1.92f,Screen.width/14.4f,Screen.width/14.4f)," ",extrascore);
GUI.Label(new Rect(Screen.width/1.15f,Screen.height/1.92f,Screen.width/14.4f,Screen.width/14.4f),"*"+PlayerPrefs.GetFloat("scorepickup"),text);

// Display Extra Repair
GUI.Label(new Rect(Screen.width/1.27f,Screen.height/1.53f,Screen.width/14.4f,Screen.width/14.4f)," ",repairstyle);
GUI.Label(new Rect(Screen.width/1.15f,Screen.height/1.53f,Screen.width/14.4f,Screen.width/14.4f),"*"+PlayerPrefs.GetFloat("Repair"),text);

}

public void Update()
{
// Unity reports the Android back button as Escape, so this path handles both.
if(Input.GetKeyDown(KeyCode.Escape))
{
Destroy(gameObject);
Application.LoadLevel("Homescreen");
Loading.load=1;
}
}
}
