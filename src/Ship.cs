/*
 * Spawns the player's ship at a fixed start point from one of three prefabs, chosen by the saved
 * "Ship" preference. It then destroys its own spawner object on the first frame, and the spawned
 * ship stays in the scene.
 */
using UnityEngine;

public class Ship : MonoBehaviour {
	public GameObject ship1; 
	public GameObject ship2; 
	public GameObject ship3;
	public GameObject ship; 
	public static Vector3 shipposition;
	// Use this for initialization
	void Start () 
	{
		shipposition=new Vector3(0,0.2f,24);
		// An unset key reads as 0, so new players get the first prefab, as does any value below 2.
		if(PlayerPrefs.GetFloat("Ship")<2){
		ship=Instantiate(ship1,shipposition,transform.rotation) as GameObject;}
		if(PlayerPrefs.GetFloat("Ship")==2){
		ship=Instantiate(ship2,shipposition,transform.rotation) as GameObject;}
		if(PlayerPrefs.GetFloat("Ship")==3){
		ship=Instantiate(ship3,shipposition,transform.rotation) as GameObject;}
		// The spawned ship is turned 270 degrees about X so that the model lies flat in the scene.
		ship.transform.Rotate(270,0,0);
	}
	
	// Update is called once per frame
	void Update ()
	{
	Destroy(gameObject);
	}
}
