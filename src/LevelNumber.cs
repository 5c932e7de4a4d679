/*
 * Writes the localized label and the current level number, e.g. "<label> 7", on Awake and again
 * each time the object becomes visible.
 */
using UnityEngine;

public class LevelNumber : MonoBehaviour {

	public string[] language;
	public TextMesh text;

	void Awake () {
		setNumber ();
	}

	void OnBecameVisible () {
		setNumber ();
	}

	void setNumber(){
		text.text = string.Format("{0} {1}", language[GameControl.control.language], GameControl.control.getCurrentLevel());
	}
}
