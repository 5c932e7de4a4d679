/*
 * Its first click advances the tutorial, then the component removes itself.
 */
using UnityEngine;

public class IncomeGameTutorial : MonoBehaviour {
	public GameTutorial tutorial;
	void OnMouseDown () {
		tutorial.Steps ();
		Destroy(this);
	}
}
