/*
 * Follows MovementSS.shield in scene ErunnerSS, otherwise Movement.shield, every frame.
 */
using UnityEngine;

public class Sheild : MonoBehaviour {

	void Start ()
	{ }

	void Update ()
	{

		if(Application.loadedLevelName=="ErunnerSS")
		transform.position = MovementSS.shield;
		else
		transform.position = Movement.shield;
	}
}
