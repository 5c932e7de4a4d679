/*
 * Tapping an equipped slot unequips it and shifts later equipped indexes forward into owned empty
 * slots, keeping equipped entries packed at the front.
 */
using UnityEngine;

public class RemoveObjectArrayData : MonoBehaviour {
	public SelectObjectArrayIndex index;
	public ActiveStore store;
	public ArraySelected array;
	Vector2 dragposition;
	/// <summary>
	/// Tap tolerance in world units between press and release on each axis.
	/// </summary>
	Vector2 sensitivity = new Vector2(0.4f,0.4f);
	void OnMouseDown(){
		dragposition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	void OnMouseUp(){
		if(Mathf.Abs (dragposition.x -  Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < sensitivity.x
		   && Mathf.Abs(dragposition.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < sensitivity.y){
			   // A slot holding -1 is empty, so tapping it does nothing.
			   if(GameControl.control.objectsGuarimba[index.index].getIndexObjectEquipped() != -1){
				RemoveObjectSelection(index.index);
			}
		}
	}
	
	public void RemoveObjectSelection(int idx){
			GameControl.control.objectsGuarimba[idx].setIndexObjectEquipped(-1);
			// Only owned later slots move. E.g. owned slots holding 5,3,4: removing slot 0 gives
			// -1,3,4, then 3,-1,4, then 3,4,-1.
			for(int j = 0; j < 7; j++){
				if(GameControl.control.objectsGuarimba[j].getIndexObjectEquipped() == -1 && GameControl.control.objectsGuarimba[j].isOwned()){
					for(int k = j+1; k < 7; k++){
						if(GameControl.control.objectsGuarimba[k].getIndexObjectEquipped() != -1 && GameControl.control.objectsGuarimba[k].isOwned()){
							GameControl.control.objectsGuarimba[j].setIndexObjectEquipped(GameControl.control.objectsGuarimba[k].getIndexObjectEquipped());
							GameControl.control.objectsGuarimba[k].setIndexObjectEquipped(-1);
							k=7;
						}
					}
				}
			}
		}
}
