/*
 * Hides this object at start when the guarimbero at index is not working.
 */
using UnityEngine;

public class ActivateGuarimberoButton : MonoBehaviour {

	public int index;
	
	void Start () {
		if(!GameControl.control.guarimberos[index].IsWorking()){
			gameObject.SetActive(false);
		}
	}
}
