/*
 * Restarts the attached AudioSource each time this object is enabled.
 */
using UnityEngine;

public class AudioPlayOnEnable : MonoBehaviour 
{
	void OnEnable () 
	{
		this.audio.Play();
	}
}
