/*
 * Moves 0.15 along local z per frame while within 30 below Movement.playerz.
 */
using UnityEngine;

public class Obstacle5 : MonoBehaviour {

		// Use this for initialization
		void Start () {
	
		}

		void Update () {

		if(transform.position.z-Movement.playerz>=-30)
			transform.Translate (0,0,.15f); 
		}
}
