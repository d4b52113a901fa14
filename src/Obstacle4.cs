/*
 * Sweeps x from -0.66 to 0.66 and back every 4.49 seconds.
 */
using UnityEngine;

public class Obstacle4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void Update () { transform.position = new Vector3 ((Mathf.PingPong (Time.time/1.7f, 1.32f) -.66f), transform.position.y, transform.position.z); }
}
