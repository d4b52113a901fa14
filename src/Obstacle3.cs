/*
 * Sweeps x between 0.66 and -0.66, always the mirror of Obstacle4.
 */
using UnityEngine;

public class Obstacle3 : MonoBehaviour {


	public static int obs3;

	// Use this for initialization
	void Start () {
	
	}

	void Update () { transform.position = new Vector3 (-(Mathf.PingPong (Time.time/1.7f, 1.32f) -.66f), transform.position.y, transform.position.z); }
}
