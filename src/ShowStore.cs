/*
 * A button that shrinks by 0.15 while pressed and regrows on release; a release within 0.6 world
 * units of the press hides this menu and shows the store.
 */
using UnityEngine;

public class ShowStore : MonoBehaviour {
	public GameObject store;
	public GameObject thisMenu;

	private Vector2 pos;
	float sz = 0.15f;

	void OnMouseDown () {
		pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		this.gameObject.transform.localScale = new Vector3 (
			this.gameObject.transform.localScale.x - sz,
			this.gameObject.transform.localScale.y - sz,
			this.transform.localScale.z
		);
	}
	void OnMouseUp() {
		if (Mathf.Abs (pos.x - Camera.main.ScreenToWorldPoint (Input.mousePosition).x) < 0.6f) {
			if (Mathf.Abs (pos.y - Camera.main.ScreenToWorldPoint (Input.mousePosition).y) < 0.6f) {
				// Hide must run before Show: both set the blackground and level colliders, and
				// Show's settings must be the ones left in place.
				thisMenu.GetComponent<ShowHideMenu> ().Hide ();
				store.GetComponent<ShowHideMenu> ().Show ();
				store.GetComponent<ActiveStore> ().FixStoreBarPos ();
			}
		}
		this.gameObject.transform.localScale = new Vector3 (
			this.gameObject.transform.localScale.x + sz,
			this.gameObject.transform.localScale.y + sz,
			this.transform.localScale.z
		);
	}
}
