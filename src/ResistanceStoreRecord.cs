/*
 * Sets the text to the language's prefix followed by the saved best record; languages needs
 * entries 0 and 1, and unknown languages use entry 0.
 */
using UnityEngine;

public class ResistanceStoreRecord : MonoBehaviour {
	public string[] languages;
	public TextMesh textMesh;

	// Use this for initialization
	void Start () {
		switch (GameControl.control.language) {
		case 0:
			textMesh.text = languages [0] + GameControl.control.achievements.getBestRecord ();
			break;
		case 1:
			textMesh.text = languages [1] + GameControl.control.achievements.getBestRecord ();
			break;
		default:
			textMesh.text = languages [0] + GameControl.control.achievements.getBestRecord ();
			break;
		}

	}
}
