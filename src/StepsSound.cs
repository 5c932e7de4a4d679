/*
 * Plays the assigned footstep audio when PlayStepSound is called.
 */
using UnityEngine;

public class StepsSound : MonoBehaviour {
	public AudioSource stepsAudioSrc;

	public void PlayStepSound(){
		stepsAudioSrc.Play ();
	}
}
