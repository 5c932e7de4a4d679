/*
 * Moves a cloud by speed each frame while its x stays above map_bound, then destroys it.
 */
using UnityEngine;

public class CloudMovement : MonoBehaviour {

	public float map_bound;
	public float speed;
	
	// Update is called once per frame
	void Update () {
		if (transform.position.x > map_bound) {
			// The step is applied per frame, not scaled by deltaTime.
			transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
		}
		else {
			Destroy(gameObject);
		}
	}
}
