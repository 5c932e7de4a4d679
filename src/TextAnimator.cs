/*
 * Types out the text chosen for the current language one character at a time, falling back to
 * index 0 for unknown languages, then activates the optional child.
 */
using UnityEngine;
using System.Collections;

public class TextAnimator : MonoBehaviour {
	public string[] textLanguages;
	public TextMesh txtMesh;
	public int lettersBySecond;
	public GameObject child;	//El child sirve para activarlo cuando esta hecha la animacion del nivel
	private string txt;
	private int i=0;

	void Start () {
		switch(GameControl.control.language){
			case 0: txt = textLanguages[0];
				break;
			case 1: txt = textLanguages[1];
				break;
			default: txt = textLanguages[0];
				break;
		}

		StartCoroutine(TextAnimation());
	}
	
	IEnumerator TextAnimation(){
		while(i < txt.Length){
			// At 20 letters per second each character waits 0.05 s and is appended to whatever
			// text the mesh already holds.
			yield return new WaitForSeconds(1.0f/lettersBySecond);
			txtMesh.text = txtMesh.text + txt.Substring(i++,1);
		}

		if(child)
			child.SetActive (true);
	}
}
