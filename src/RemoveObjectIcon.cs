using UnityEngine;

public class RemoveObjectIcon : MonoBehaviour {
	public SelectObjectArrayIndex select_index;
	public GameObject RemoveIcon, quantityText;

	//Makes the removable icon appear over objects in the array if needed
	void Update () {
		// Polled each frame; the icon and quantity show together only while this slot holds an
		// equipped index.
		if(GameControl.control.objectsGuarimba[select_index.index].getIndexObjectEquipped() != -1){
			RemoveIcon.SetActive(true);
			quantityText.SetActive(true);
		}else{
			RemoveIcon.SetActive(false);
			quantityText.SetActive(false);
		}
	}
}
