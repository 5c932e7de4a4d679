/*
 * On a click, starts its animator, tells GamelogicCleanDaCity that one item was cleaned, and frees
 * its tile by clearing isTaken.
 */
using UnityEngine;

public class ObjectClickCleanDaCity : MonoBehaviour {

	public Animator animator;
	public TileTaken tscr;

	void OnMouseDown(){
		animator.enabled = true;
		GameObject.Find ("GameLogic").GetComponent<GamelogicCleanDaCity> ().cleanOne ();
		tscr.isTaken = false;
	}
}
