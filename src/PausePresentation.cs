/*
 * Freezes the presentation on start and pauses the camera music and the "caretablas" audio if it
 * was playing. A tap resumes that audio and destroys the menu, and destroying this component sets
 * the time scale back to 1.
 */
using UnityEngine;

public class PausePresentation : MonoBehaviour {

	public GameObject menu;
	AudioSource caretablasAudio;
	bool wasPlaying;
	Vector2 pos;
	
	void Start () {
		// Near-zero scale: one real second advances game time by only 0.00001 s.
		Time.timeScale = 0.00001f;
		Camera.main.audio.Pause ();
		GameObject caretablas = GameObject.Find ("caretablas");
		if (caretablas) {
			caretablasAudio = caretablas.GetComponent<AudioSource> ();
			if (caretablasAudio.isPlaying) {
				wasPlaying = true;
				caretablasAudio.Pause ();
			}
		}
	}

	void OnMouseDown () {
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp () {
		if(Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 1.0f){
			if(Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 1.0f){
				Camera.main.audio.Play();
				if(wasPlaying){
					caretablasAudio.Play();
				}
				Destroy (menu);
			}
		}
	}

	void OnDestroy () {
		Time.timeScale = 1;
	}
}
