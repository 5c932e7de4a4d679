/*
 * Sets the sprite's color to white at 70% opacity on Start, so what lies behind it shows through.
 */
using UnityEngine;

public class AlphaBlending : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
		sprite.color = new Color(1f, 1f, 1f, 0.7f);
	}
}
