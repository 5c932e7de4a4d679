/*
 * Resumes the game and removes the pause menu only when a click is released within one world unit
 * of where it began on both axes, so drags do not count.
 */
using UnityEngine;

public class ContinueGame : MonoBehaviour {
	public GameObject destroyThisMenu;
	Vector2 pos;

    void OnMouseDown(){
    	pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
    }
    
    void OnMouseUp(){
		if (Mathf.Abs (pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 1f) {
			if (Mathf.Abs (pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 1f) {
				GameObject.Find("PauseMenuButton").GetComponent<PauseMenu>().PauseGame(false);
				Destroy (destroyThisMenu);
			}
		}
    }

}
