using UnityEngine;

public class testscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The object is removed once Erunner.de is 1. Update checks this every frame.
		if(Erunner.de == 1)
		{
		Destroy(this.gameObject);
		}

	}
}
