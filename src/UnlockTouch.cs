/*
 * Forwards a click to the DevelopmentLock along with this object's index.
 */
using UnityEngine;

public class UnlockTouch : MonoBehaviour {
	public DevelopmentLock scr;
	public int index;

	void OnMouseDown () {
		scr.Touch (index);
	}
}
