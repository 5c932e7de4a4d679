/*
 * Plays the AudioSource each time this object's renderer becomes visible to a camera.
 */
using UnityEngine;

public class PlaySoundOnVisible : MonoBehaviour {

	public AudioSource audioSrc;

	void OnBecameVisible () {
		audioSrc.Play ();
	}
}
