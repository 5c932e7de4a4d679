using UnityEngine;

public class RemoveGuarimberoIcon : MonoBehaviour {
	public SelectIndex select_index;
	public GameObject RemoveIcon;

	//Makes the removable icon appear over guarimberos in the array if needed
	void Update () {
		// Polled every frame, so the icon follows the working state without events.
		if(GameControl.control.guarimberos[select_index.index].IsWorking()){
			RemoveIcon.SetActive(true);
		}else{
			RemoveIcon.SetActive(false);
		}
	}
}
