/*
 * Each frame, swaps this object's texture to texture2 while the up flag is 1 and the object is
 * close enough to the player in z, and back to texture when up is 0. It reads MovementSS when ss >
 * 0 and Movement otherwise.
 */
using UnityEngine;

public class swipedown : MonoBehaviour {


	public UnityEngine.Texture texture;
	public UnityEngine.Texture texture2;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(MovementSS.ss>0)
		{
			if(MovementSS.up==1)
			{
				// For example, object z 10 and player z 15 give -5, which switches the texture
				// here (> -8) but not in the Movement branch (> -4).
				if(transform.position.z - MovementSS.playerz >-8)
				{
					gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture2);
				}
			}
			if(MovementSS.up==0)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture);
			}
		}
		else
		{
			
			if(Movement.up==1)
			{
				if(transform.position.z - Movement.playerz >-4)
				{
					gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture2);
				}
			}
			if(Movement.up==0)
			{
				gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture);
			}
		}
	}
}
