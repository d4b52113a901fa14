/*
 * Switches between two cameras with the left and right arrow keys and draws two buttons. Next
 * cycles ShipShop.ship, and home destroys this object and loads "Homescreen".
 */
using UnityEngine;

public class ShopCam : MonoBehaviour {

	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public GUIStyle home;
	public GUIStyle next;
	// Use this for initialization
	void Start () {
		// cam1 starts as the active view, and cam3 is never enabled or disabled here.
		cam1.enabled=true;
		cam2.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			cam1.enabled=true;
			cam2.enabled=false;
		}
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			cam1.enabled=false;
			cam2.enabled=true;
		}
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width/2.7f,Screen.height/1.28f,Screen.width/3.6f,Screen.width/7.2f), string.Empty,next))
		{
			if(ShipShop.ship==1)
			{
				ShipShop.ship=2;
			}
			else if(ShipShop.ship==2)
			{
				ShipShop.ship=3;
			}
			else if(ShipShop.ship==3)
			{
				ShipShop.ship=1;
			}
		}
		// Unlike the ship pages, home here does not set Loading.load.
		if(GUI.Button(new Rect(Screen.width/1.44f,Screen.height/1.28f,Screen.width/3.6f,Screen.width/7.2f), string.Empty,home))
		{
			Destroy(this.gameObject);
			Application.LoadLevel("Homescreen");
		}
	}
}
