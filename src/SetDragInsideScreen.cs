/*
 * Keeps DragInsideScreen in fixed-speed movement while this object is pressed or dragged, and
 * releases it on mouse up.
 */
using UnityEngine;

public class SetDragInsideScreen : MonoBehaviour {

	public DragInsideScreen dragScr;
	public float speed;

	private void OnMouseDown () {
		dragScr.SetFixedMove (speed);
	}

	private void OnMouseDrag () {
		dragScr.SetFixedMove (speed);
	}

	private void OnMouseUp () {
		dragScr.UnSetFixedMove ();
	}
}
