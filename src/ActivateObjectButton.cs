/*
 * Destroys this button at start when slot index reports -1 as its equipped object.
 */
using UnityEngine;

public class ActivateObjectButton : MonoBehaviour {

	public int index;
	
	// Use this for initialization
	void Start () {
		if (GameControl.control.objectsGuarimba[index].getIndexObjectEquipped() == -1) {
			Destroy(gameObject);
		}
	}
}
