/*
 * Colours the text randomly with one of red, green or blue at full strength, and gives the shadow
 * the inverted colour.
 */
using UnityEngine;

public class TextRandomColor : MonoBehaviour {
	public TextMesh text_my, text_shadow;
	// Use this for initialization
	void Start () {
		// The int overload returns 0, 1 or 2.
		switch(Random.Range(0,3)){
		case 0: text_my.color = new Vector4(1, Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f), 1f);
			break;
		case 1: text_my.color = new Vector4(Random.Range(0.0f, 1.0f), 1, Random.Range(0.0f, 1.0f), 1f);
			break;
		case 2: text_my.color = new Vector4(Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f), 1, 1f);
			break;
		}
		Color my_col = text_my.color;
		// For example, text (1, 0.2, 0.6) gives a shadow of (0, 0.8, 0.4).
		text_shadow.color = new Vector4(1f-my_col.r, 1f-my_col.g, 1f-my_col.b, 1f);
	}
}
