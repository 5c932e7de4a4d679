/*
 * Sets the main camera's background color to the inspector value when this object awakes.
 */
using UnityEngine;

public class CameraBackgroundColor : MonoBehaviour 
{
	public Color color;

	void Awake()
	{
		Camera.main.backgroundColor = color;
	}
	
}
