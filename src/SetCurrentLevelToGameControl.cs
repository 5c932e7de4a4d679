/*
 * Clicking this object's collider stores set_current_level in GameControl.
 */
using UnityEngine;

public class SetCurrentLevelToGameControl : MonoBehaviour {
	
	public int set_current_level;

	void OnMouseDown () {
		GameControl.control.setCurrentLevel (set_current_level);
	}
}
