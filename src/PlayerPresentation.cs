/*
 * On start, places the object at the main camera's x and y, 3 units further along z.
 */
using UnityEngine;

public class PlayerPresentation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Vector3 cPosition = Camera.main.transform.position;
		transform.position = new Vector3 (cPosition.x, cPosition.y, cPosition.z + 3);
	}
}
