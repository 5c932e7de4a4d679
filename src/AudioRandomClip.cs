/*
 * In Awake, picks a random clip, optionally plays it, and optionally removes the AudioSource and
 * this script after the clip ends.
 */
using UnityEngine;

using System.Collections;

public class AudioRandomClip : MonoBehaviour 
{
	public AudioClip[] clips;
	public bool playOnAwake;
	public bool destroyOnFinish;

	void Awake()
	{
		audio.clip = clips[Random.Range(0, clips.Length)];
	
		if (playOnAwake)
			audio.Play();

		if (destroyOnFinish)
			StartCoroutine(DestroyOnFinish());
	}

	IEnumerator DestroyOnFinish()
	{
		// If nothing is playing, the removal happens at once.
		if (audio.isPlaying)
			yield return new WaitForSeconds(audio.clip.length);

		Destroy(audio);
		Destroy(this);
	}
}
