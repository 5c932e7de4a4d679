/*
 * Shares one AudioSource among the idle, move and hit clips; each call swaps the clip and restarts
 * playback, cutting off any sound already playing.
 */
using UnityEngine;

public class PersonalSounds : MonoBehaviour {

	public AudioSource idleSound;
	public AudioClip idleClip;
	public AudioClip moveClip;
	public AudioClip hitClip;

	public void IdleSound () {
		idleSound.clip = idleClip;
		idleSound.Play ();
	}

	public void MoveSound () {
		idleSound.clip = moveClip;
		idleSound.Play ();
	}

	public void HitSound () {
		idleSound.clip = hitClip;
		idleSound.Play ();
	}

}
