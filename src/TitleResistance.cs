/*
 * Shows the title in the current language, with the language used as an array index. Six seconds
 * after the level loads, the title and its shadow fade at one alpha unit per second. The object is
 * destroyed once the title's alpha reaches zero.
 */
using UnityEngine;

public class TitleResistance : MonoBehaviour {
	public TextMesh mTxt, shadow;
	public string[] titles_languages;
	private float time = 6f;
	
	// Use this for initialization
	void Start () {
		mTxt.text = titles_languages [GameControl.control.language];
	}
	
	// Update is called once per frame
	void Update () {
		if (time < Time.timeSinceLevelLoad) {
			if (mTxt.color.a > 0f) {
				mTxt.color = new Vector4(1, 1, 1, mTxt.color.a - Time.deltaTime);
				shadow.color = new Vector4(1, 1, 1, shadow.color.a - Time.deltaTime);
			}
		}
		if (mTxt.color.a <= 0f) {
			Destroy(gameObject);
		}
	}
}
