/*
 * On a tap (press and release within 1 world unit on each axis), saves, then loads "worldmap" if
 * the presentation was seen and "presentation" otherwise.
 */
using UnityEngine;

public class LoadWorldmap : MonoBehaviour {

	private Vector2 pos;
	
	void OnMouseDown()
	{
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	void OnMouseUp()
	{
		if(Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 1.0f){
			if(Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 1.0f){
				GameControl.control.Save();
				if ( GameControl.control.presentation_seen == true ){
					Application.LoadLevel("worldmap");
				}else{
					Application.LoadLevel("presentation");
				}
			}
		}
	}
}
