/*
 * On a tap, compacts the seven object slots so equipped indexes move forward into owned empty
 * slots. It then selects, in the store, the first owned slot still empty. The tap is judged by the
 * object's own viewport x barely moving.
 */
using UnityEngine;

public class OrderObjectsArray : MonoBehaviour {
	public ActiveStore store;
	public ArraySelected array;
	Vector2 dragposition;
	
	void OnMouseDown(){
		dragposition = Camera.main.WorldToViewportPoint(gameObject.transform.position);
	}
	
	void OnMouseUp(){
		if(Mathf.Abs (dragposition.x -  Camera.main.WorldToViewportPoint(gameObject.transform.position).x) < 0.01){
			for(int i = 0; i < 7; i++){
				// For each owned empty slot, the first later slot with an equipped index moves
				// into it and is cleared; j=7 stops the search.
				if(GameControl.control.objectsGuarimba[i].getIndexObjectEquipped() == -1 && GameControl.control.objectsGuarimba[i].isOwned()){
					for(int j = i+1; j < 7; j++){
						if(GameControl.control.objectsGuarimba[j].getIndexObjectEquipped() != -1){
							GameControl.control.objectsGuarimba[i].setIndexObjectEquipped(GameControl.control.objectsGuarimba[j].getIndexObjectEquipped());
							GameControl.control.objectsGuarimba[j].setIndexObjectEquipped(-1);
							j=7;
						}
					}
				}
			}
			for(int i = 0; i < 7; i++){
				if(GameControl.control.objectsGuarimba[i].getIndexObjectEquipped() == -1 && GameControl.control.objectsGuarimba[i].isOwned()){
					array.index = i;
					store.SetSelectedFrame(2, i);
					// Setting i to 7 ends the loop at the first match.
					i=7;
				}
			}
		}
	}
}
