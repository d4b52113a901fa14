/*
 * Asks the engine for 60 frames per second as soon as this component wakes.
 */
using UnityEngine;


public class FrameRate : MonoBehaviour
{
	
	public virtual void Awake()
	{
		Application.targetFrameRate = 60;
	}
}
