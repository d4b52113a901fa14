/*
 * Keeps the camera aimed at the origin and slides it along its own right axis at 0.4 units per
 * second, so it circles the origin; Start fills three fixed ship positions.
 */
using UnityEngine;

public class RotateCam : MonoBehaviour {

		public Vector3 campos;

		public Vector3 ship1pos;
		public Vector3 ship2pos;
		public Vector3 ship3pos;

		public GameObject ship1;
		public GameObject ship2;
		public GameObject ship3;

		// Use this for initialization
		void Start () {
				campos = new Vector3 (0, 0, 0);
				ship1pos = new Vector3 (0, 0.6f, 0);
				ship2pos = new Vector3 (1.5f, .30f, 0);
				ship3pos = new Vector3 (-1.5f, .00f, 0);
		}
	
		// Update is called once per frame
		void Update () {
				transform.LookAt (campos);
				transform.Translate (Vector3.right * Time.deltaTime / 2.5f);
		}
}
