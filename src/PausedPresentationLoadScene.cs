/*
 * On a tap, loads "achievements" when the current level is -3; otherwise marks the presentation
 * seen, saves, and loads "worldmap".
 */
using UnityEngine;

public class PausedPresentationLoadScene : MonoBehaviour {

	private Vector2 pos;
	
	void OnMouseDown()
	{
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	void OnMouseUp()
	{
		if(Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 1.0f){
			if(Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 1.0f){
				if(GameControl.control.getCurrentLevel() == -3){
					Application.LoadLevel("achievements");
				}else{
				GameControl.control.presentation_seen = true;
				GameControl.control.Save();
				Application.LoadLevel("worldmap");
				}
			}
		}
	}
}
