/*
 * Keeps a text's apparent size and screen position fixed while the orthographic camera zooms or
 * moves. Start records the camera size and the text's screen point. Update rescales by current
 * size over initial size (zooming from 5 to 10 gives a scale of 2) and re-projects the saved
 * screen point.
 */
using UnityEngine;


public class TextRelativeScale : MonoBehaviour {
	
	public bool updateScale;
	public bool updatePosition;
	float initSize;
	Vector3 initPos;
	
	void Start() {
		initSize = Camera.main.orthographicSize;
		initPos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		gameObject.transform.localScale = RelativeScale();
	}
	
	void Update() {
		if (updateScale) {
			gameObject.transform.localScale = RelativeScale();
		}
		if (updatePosition) {
			gameObject.transform.position = RelativePosition();
		}
	}
	
	public Vector3 RelativeScale() {	
		float scale = Camera.main.orthographicSize / initSize;
		return new Vector3(scale, scale, 1);
	}
	
	public Vector3 RelativePosition() {
		return Camera.main.ScreenToWorldPoint(initPos);
	}
}
