/*
 * Moves this object's x to 0.88 on screens whose aspect ratio is between 1.3 and 1.4, such as 4:3.
 */
using UnityEngine;

public class ResourcesEarned : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Vector3 temp = gameObject.transform.position;
		float screenRatio = (float)Screen.width / Screen.height;
		if (screenRatio > 1.3f && screenRatio < 1.4f) {//long
			temp.x = 0.88f;
		}
		gameObject.transform.position = temp;
	}
}
