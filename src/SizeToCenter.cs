/*
 * Enlarges the object by up to 0.16 on x and y as it nears the camera's x, and resets z scale to
 * 1.
 */
using UnityEngine;

public class SizeToCenter : MonoBehaviour {
	Vector2 init_size;
	float percentage;
	float distance;

	// Use this for initialization
	void Start () {
		init_size = gameObject.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		distance = Mathf.Abs(Camera.main.WorldToScreenPoint(Camera.main.ScreenToWorldPoint(gameObject.transform.position)).x - Camera.main.transform.position.x);
		if(distance < 3){
			// Linear falloff over 3 units: distance 0 adds 0.16, 1.5 adds 0.08, and 3 or more adds
			// nothing.
			percentage = (3-distance)/3;
		}else{
			percentage = 0;
		}
		gameObject.transform.localScale = new Vector3(init_size.x+(0.16f*percentage),init_size.y+(0.16f*percentage),1);
	}
}
