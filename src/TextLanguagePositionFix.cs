/*
 * Moves the object to local x equal to x for every language except 1, which keeps its authored
 * position.
 */
using UnityEngine;

public class TextLanguagePositionFix : MonoBehaviour {
	public float x;
	
	void Start () {
		switch(GameControl.control.language){
		case 0: FixPosition();
			break;
		case 1:
			break;
		default: FixPosition();
			break;
		}
	}

	void FixPosition(){
		Vector3 pos = transform.localPosition;
		pos.x = x;
		transform.localPosition = pos;
	}
}
