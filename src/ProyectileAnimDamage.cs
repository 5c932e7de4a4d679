/*
 * Remembers the last trigger collider whose tag contains "Enemy". Hit damages it and plays the hit
 * sound, and DestroyCollisionParticule waits for that sound before destroying the object.
 */
using UnityEngine;
using System.Collections;

public class ProyectileAnimDamage : MonoBehaviour {

	public float damage;
	private GameObject enemy;
	public AudioSource audioSrc;

	public void Hit () {
		enemy.GetComponent<Health> ().ReceiveDamage (damage);
		if (audioSrc) {
			audioSrc.Play ();
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		// Substring match, so any tag that includes "Enemy" is accepted.
		if (col.tag.Contains ("Enemy")) {
			enemy = col.gameObject;
		}
	}

	void DestroyCollisionParticule () {
		if (audioSrc && audioSrc.isPlaying) {
			StartCoroutine(DestroyOnAudioFinish());
		} else {
			Destroy (gameObject);
		}
	}

	IEnumerator DestroyOnAudioFinish () {
		if (audioSrc.isPlaying) {
			yield return new WaitForSeconds (audioSrc.clip.length);
		}
		Destroy (gameObject);
	}
}
