/*
 * Toggles this object's SpriteRenderer; SetTowerTutorial.MakeShadow hides it under the preview.
 */
using UnityEngine;

public class ShowTileTutorial : MonoBehaviour {
	public void ShowTile(){
		gameObject.GetComponent<SpriteRenderer> ().enabled = true;
	}
	
	public void HideTile(){
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}
}
