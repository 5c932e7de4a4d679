/*
 * Same tap test and store check as the map loader, but when a guarimbero is set it stores -1 as
 * the current level, saves, and loads the "resistance" scene.
 */
using UnityEngine;

public class LoadResistance : MonoBehaviour {

	public ActiveStore activeStore;
	public Animator guarimberoFirstArray;
	private Vector2 pos;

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
					SetResistancedata ();
					GameControl.control.Save();
					Application.LoadLevel("resistance");
				}
			}
		}
	}
	
	/// <summary>
	/// Stores -1 before the save in OnMouseUp, so both the saved data and the loaded scene carry
	/// that level index.
	/// </summary>
	private void SetResistancedata(){
		int indexLevel = -1;
		GameControl.control.setCurrentLevel (indexLevel);
	}
}
