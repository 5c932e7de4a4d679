using UnityEngine;

public class PlayAudioOnStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Plays the AudioSource on this object when the scene starts.
		audio.Play ();
	}
}
