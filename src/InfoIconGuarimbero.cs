/**
 *  Information icon
 */
using UnityEngine;

public class InfoIconGuarimbero : MonoBehaviour
{
	public GameObject info_prefab;

	private Vector2 mousedown;

	void OnMouseDown()
	{
		mousedown = Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	void OnMouseUp()
	{
		Vector2 mouseup = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// Only a press and release under 0.1 world units apart on each axis counts as a tap, so a
		// drag opens no info prefab.
		if (Mathf.Abs (mousedown.x - mouseup.x) < 0.1f && Mathf.Abs(mousedown.y - mouseup.y) < 0.1f) {
			GameObject.Instantiate (info_prefab, Vector3.zero, Quaternion.identity);
		}
	}

}
