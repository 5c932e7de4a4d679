/*
 * On a click while the current level is 0, waits a quarter second and then spawns the store
 * tutorial at the world origin, with z -9 keeping it in front.
 */
using UnityEngine;
using System.Collections;

public class TutorialWorldMapData : MonoBehaviour {
	public GameObject store_tutorial;

	void OnMouseDown () {
		if(GameControl.control.getCurrentLevel().Equals(0)){
			StartCoroutine (InitTutorial());
		}
	}

	IEnumerator InitTutorial(){
		yield return new WaitForSeconds(0.25f);
		Vector3 pos = Vector3.zero;
		pos.z = -9f;
		Instantiate (store_tutorial, pos, Quaternion.identity);
	}
}
