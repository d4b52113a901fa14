using UnityEngine;

public class Rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate (0,.1f,0);

		// Wraps back to z = 0 after passing -24, so the object loops endlessly.
		if(transform.position.z < -24) {
			Vector3 position = transform.position;
			position.z = 0;
			transform.position = position;
		}
	}
}
