/*
 * Moves the object each frame in local space by (horizontal, vertical) times speed, so the
 * vector's length also scales the speed.
 */
using UnityEngine;

public class LinearMovement : MonoBehaviour {

	public float horizontal;
	public float vertical;
	public float speed;

	void Update () {
		transform.Translate (new Vector3(horizontal, vertical, 0)  * Time.deltaTime * speed);
	}
}
