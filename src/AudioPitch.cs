/*
 * Gives the attached AudioSource a random pitch from 0.7 to 2 at start and again after each clip
 * length, then fades it after duration seconds.
 */
using UnityEngine;
using System.Collections;

public class AudioPitch : MonoBehaviour  
{
	public float min_volume;
	public float duration;

	void Start() 
	{
		
				audio.pitch = Random.Range(0.7f, 2f);

				StartCoroutine(ChangePitch());
				StartCoroutine(SetMinVolume());

	}
	IEnumerator ChangePitch()
	{
		while (true)
		{
			yield return new WaitForSeconds(audio.clip.length);
			audio.pitch = Random.Range(0.7f, 2f);
		}
	}

	IEnumerator SetMinVolume()
	{
		yield return new WaitForSeconds(duration);
		
		while (audio.volume > min_volume)
		{
			// Drops one volume unit every three seconds until the volume is at or below
			// min_volume.
			audio.volume -= Time.deltaTime / 3f;
			
			yield return null;
		}
	}

}
