/*
 * Closes the enemy presentation when press and release land within 0.4 world units on both axes,
 * unpausing and destroying presentation_obj; larger movements count as drags and are ignored.
 */
using UnityEngine;

public class EnemyPresentationControl : MonoBehaviour {

	public GameObject presentation_obj;
	public PauseMenu pauseBtn;

	Vector2 pos;

	void OnMouseDown(){
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp(){		
		if (Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 0.4f) {
			if (Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 0.4f) {
				pauseBtn.PauseGame (false);
				Destroy(presentation_obj);
			}
		}
	}

}
