/*
 * On a tap, marks the presentation seen in GameControl, without saving or changing scene.
 */
using UnityEngine;

public class PresentationSeen : MonoBehaviour {

	private Vector2 pos;
	
	void OnMouseDown()
	{
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	void OnMouseUp()
	{
		if(Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 1.0f){
			if(Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 1.0f){
				GameControl.control.presentation_seen = true;
			}
		}
	}
}
