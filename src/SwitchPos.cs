/*
 * Plays a sound on press and, on release, hides the first button group and shows the second.
 */
using UnityEngine;

public class SwitchPos : MonoBehaviour {


	public HideButtonsGroup buttonsGroup1;
	public HideButtonsGroup buttonsGroup2;
	public AudioSource audioSrc;

	public void OnMouseDown(){
		audioSrc.Play ();
	}

	public void OnMouseUp(){
		buttonsGroup1.Hide ();
		buttonsGroup2.Show ();
	}

}
