/*
 * Moves the camera to the first uncompleted level among the first 20, at that level's x plus 0.3.
 * If all 20 are completed and more levels exist, x is set to 5; setting i to 999 ends the loop.
 * With 20 levels or fewer, all completed, the camera stays where it is.
 */
using UnityEngine;

public class WorlmapLastlevel : MonoBehaviour {
	// Use this for initialization
	void Start () {
		for (int i=0; i < GameControl.control.levels.Length; i++) {
			if(i < 20 && !(GameControl.control.levels [i].isCompleted())){
				Vector3 pos = Camera.main.transform.position;
				pos.x = GameObject.Find ("Level" + i).transform.position.x + 0.3f;
				Camera.main.transform.position = pos;
				i = 999;
			}
			else if(i >= 20){
				Vector3 pos = Camera.main.transform.position;
				pos.x = 5.00f;
				Camera.main.transform.position = pos;
				i = 999;
			}
		}
	}
}
