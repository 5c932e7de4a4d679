/*
 * Sets the animator's "close" flag when press and release land within 0.4 world units of each
 * other on both axes, so drags are ignored.
 */
using UnityEngine;

public class CloseMenu : MonoBehaviour {
	public Animator anim;
	Vector2 pos;
	
	void OnMouseDown(){
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp() {
		if((Mathf.Abs (pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 0.4f)){
			if(Mathf.Abs (pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 0.4f){
				anim.SetBool("close",true);
			}
		}
	}
}
