/*
 * Public hook that plays the assigned AudioSource from its start.
 */
using UnityEngine;

public class PlayAudioOnAnimation : MonoBehaviour {

	public AudioSource audioSrc;

	public void PlayAudio () {
		audioSrc.Play ();
	}
}
