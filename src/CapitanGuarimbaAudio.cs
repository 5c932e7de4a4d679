/*
 * Plays a greeting sound, and plays the talking clips one per call in order, wrapping back to the
 * first after the last.
 */
using UnityEngine;

public class CapitanGuarimbaAudio : MonoBehaviour 
{
	public AudioSource greeting, talking;
	public AudioClip[] talkingClips;
	private int i;

	public void PlayGretting()
	{
		greeting.Play();
	}

	public void PlayTalking()
	{
		if (i >= talkingClips.Length)
			i = 0;

		talking.clip = talkingClips[i++];
		talking.Play();
	}
}
