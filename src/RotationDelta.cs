using UnityEngine;

public class RotationDelta : MonoBehaviour {
	public float rotationSpeed;

	// Update is called once per frame
	void Update () {
		// Multiplying by deltaTime gives degrees per second, independent of frame rate.
		transform.Rotate (new Vector3(0, 0, rotationSpeed * Time.deltaTime));
	}
}
