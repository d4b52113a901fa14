/*
 * Plays one of two background clips and draws the sound toggle. Start reads the saved volume flag
 * and, when it is 1, starts a clip and sets v to 1. OnGUI draws only while gamescreengui.p is 1:
 * its buttons flip v, save the flag, and start or stop the same AudioSource.
 */
using System;
using UnityEngine;


public class Audio : MonoBehaviour
{
	
	public AudioClip bgm1;
	
	public AudioClip bgm2;
	
	public int t;
	
	public int v;
	
	public GUIStyle v0;
	
	public GUIStyle v1;
	
	public GameObject ship;
	
	[NonSerialized]
	public static Vector3 shipposition;
	
	public virtual void Start()
	{
		v = 0;
		if (PlayerPrefs.GetFloat("volume") == 1)
		{
			// Random.Range on ints excludes the upper bound, so t is 1 or 2. A volume key that was
			// never saved reads as 0, which leaves v at 0 and nothing playing.
			t = UnityEngine.Random.Range(1, 3);
			if (t == 1)
			{
				GetComponent<AudioSource>().clip = bgm1;
				GetComponent<AudioSource>().Play();
				v = 1;
			}
			if (t == 2)
			{
				GetComponent<AudioSource>().clip = bgm2;
				GetComponent<AudioSource>().Play();
				v = 1;
			}
		}
	}
	
	public virtual void OnGUI()
	{
		if (gamescreengui.p == 1)
		{
			if (v == 0)
			{
				// Both sides are Screen.width / 10.8, so the button is square: on a 1080-wide
				// screen it is 100 pixels, at x 900.
				if (GUI.Button(new Rect((Screen.width / 1.2f), (Screen.height / 19.2f), (Screen.width / 10.8f), (Screen.width / 10.8f)), " ", v0))
				{
					v = 1;
					PlayerPrefs.SetFloat("volume", 1);
					GetComponent<AudioSource>().Play();
				}
			}
			if (v == 1)
			{
				if (GUI.Button(new Rect((Screen.width / 1.2f), (Screen.height / 19.2f), (Screen.width / 10.8f), (Screen.width / 10.8f)), " ", v0))
				{
					v = 0;
					PlayerPrefs.SetFloat("volume", 0);
					GetComponent<AudioSource>().Stop();
				}
				if (GUI.Button(new Rect((Screen.width / 1.09f), (Screen.height / 19.2f), (Screen.width / 10.8f), (Screen.width / 10.8f)), " ", v1))
				{
					v = 0;
					PlayerPrefs.SetFloat("volume", 0);
					GetComponent<AudioSource>().Stop();
				}
			}
		}
	}
	
	public virtual void Update()
	{
	}
}
