/*
 * Coroutine that plays this object's audio and lowers the camera music by 0.5 per second until it
 * reaches zero; from volume 1 that takes about 2 s.
 */
using UnityEngine;
using System.Collections;

public class PresentationTheGameSound : MonoBehaviour {

	public IEnumerator PlayTheGameSound () {
		audio.Play ();
		AudioSource bgAudio = Camera.main.audio;
		while (bgAudio.volume > 0) {
			bgAudio.volume -= Time.deltaTime / 2;
			yield return null;
		}
	}
}
