/*
 * Shows the level name in the saved language, with a shadow copy, and eases it toward a point 60%
 * of the camera half-height below centre. After 6 seconds of level time both texts fade out, then
 * the object destroys itself.
 */
using UnityEngine;

public class LevelNameResistance : MonoBehaviour {

	Vector3 pos;
	TextMesh textmesh;
	public string[] level_name_languages;
	public TextMesh shadow;
	float time = 6f;

	// Use this for initialization
	void Start () {
		pos = gameObject.transform.position;
		textmesh = gameObject.GetComponent<TextMesh> ();
		textmesh.text = level_name_languages [GameControl.control.language];
		shadow.text = textmesh.text;
	}
	
	// Update is called once per frame
	void Update () {
		pos.y = -Camera.main.orthographicSize * 0.6f;
		// The factor is deltaTime / 6 * 3, i.e. deltaTime / 2; at 60 fps that covers about 0.8% of
		// the remaining distance per frame.
		gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, pos, (Time.deltaTime / time)*3);
		if (time < Time.timeSinceLevelLoad) {
			if (textmesh.color.a > 0){
				// Alpha drops by 1 per second, so full opacity fades in about a second; the colour
				// is forced to white.
				textmesh.color = new Color(1, 1, 1, textmesh.color.a - Time.deltaTime);
				shadow.color = new Color(1, 1, 1, shadow.color.a - Time.deltaTime);
			}
		}
		if (textmesh.color.a <= 0){
			Destroy (gameObject);
		}
	}
}
