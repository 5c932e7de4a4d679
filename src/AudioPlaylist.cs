/*
 * Plays a random clip, checking every three seconds whether playback has stopped and then
 * replaying the clip or switching to another.
 */
using UnityEngine;
using System.Collections;

public class AudioPlaylist : MonoBehaviour  
{
	public AudioClip[] clips;

	int i, timesPlayed;
	
	void Start () 
	{
		i = Random.Range(0, clips.Length);
		SetClip();

		StartCoroutine(PlayAnotherSong());
	}

	IEnumerator PlayAnotherSong()
	{
		while (true)
		{
			yield return new WaitForSeconds(3f);
			
			if (!audio.isPlaying)
			{
				if (timesPlayed >= 2)
				{
					int j = i;
					while (j == i)
						j = Random.Range(0, clips.Length);
					i = j;
				}

				SetClip();
			}
		}
	}

	void SetClip()
	{
		audio.clip = clips[i];
		audio.Play();
		audio.pitch = Random.Range(0.8f, 1.4f);

		// timesPlayed cycles 1, 2, 1, 2, so each clip plays twice in a row before PlayAnotherSong
		// picks a different one; that pick needs at least two clips.
		timesPlayed = (timesPlayed >= 2) ? 1 : timesPlayed + 1;
	}
}
