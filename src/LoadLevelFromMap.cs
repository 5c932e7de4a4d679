/*
 * Treats a press and a release within 1 world unit on each axis as a tap. If the first guarimbero
 * has store index -1, it opens store frame (1, 0) and plays the "owned" animation instead of
 * loading; otherwise it saves and loads the "loading" scene.
 */
using UnityEngine;

public class LoadLevelFromMap : MonoBehaviour {

	private Vector2 pos;
	public ActiveStore activeStore;
	public Animator guarimberoFirstArray;

	void OnMouseDown(){
		pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	void OnMouseUp(){
		if (Mathf.Abs (pos.x - Camera.main.ScreenToWorldPoint (Input.mousePosition).x) < 1.0f) {
			if (Mathf.Abs (pos.y - Camera.main.ScreenToWorldPoint (Input.mousePosition).y) < 1.0f) {
				if (GameControl.control.guarimberos[0].getStoreIndex() == -1){
					activeStore.SetSelectedFrame(1,0);
					guarimberoFirstArray.SetBool("owned", true);
					guarimberoFirstArray.enabled = true;
				}else{
					GameControl.control.Save();
					Application.LoadLevel("loading");
				}
			}
		}
	}

	public void Loadlevel () {
		Application.LoadLevel ("loading");
	}
}
