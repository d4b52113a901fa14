/*
 * Shows a "Loading..." label near the top right while the static load flag equals 1. Start clears
 * the flag and sets the font to one twenty-fifth of the screen width.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour
{
	public GUIStyle lstyle;

	[NonSerialized]
	public static float load;

	public virtual void Start()
	{
		load = 0;
		lstyle.fontSize = Screen.width / 25;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (load == 1)
		{
			GUI.Label(new Rect(Screen.width / 1.55f, Screen.height / 38.4f, Screen.width / 5.4f, Screen.width / 10.8f), "Loading...", lstyle);
		}
	}
}
