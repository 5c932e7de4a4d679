/*
 * Fades the attached AudioSource, if there is one, up to init_volume at 1 per second or down to
 * min_volume at 2 per second, one step per frame.
 */
using UnityEngine;
using System.Collections;

public class Sound2DUtils : MonoBehaviour {
	public float init_volume = 1.0f;
	
	public void UpSetVolume(){
		if (audio) {
			StartCoroutine(VolumeFadeIn());
		}
	}
	
	public void DownSetVolume(float min_volume){
		if (audio) {
			StartCoroutine(VolumeFadeOut(min_volume));
		}
	}
	
	IEnumerator VolumeFadeIn(){
		while(audio.volume < init_volume){
			audio.volume += Time.deltaTime;
			yield return null;
		}
	}
	
	IEnumerator VolumeFadeOut(float min_volume){
		while(audio.volume > min_volume){
			audio.volume -= Time.deltaTime * 2;
			yield return null;
		}
	}
}
