/*
 * Copies this TextMesh's text, alpha and renderer visibility onto the shadow every frame, keeping
 * the shadow's own colour.
 */
using UnityEngine;

public class TextShadow : MonoBehaviour {

	public TextMesh shadow;
	TextMesh textmesh;
	Color alpha;
	
	void Start () {
		textmesh = gameObject.GetComponent<TextMesh>();
	}
	
	void Update () {
		shadow.text = textmesh.text;
		alpha = shadow.color;
		alpha.a = textmesh.color.a;
		shadow.color = alpha;
		shadow.renderer.enabled = textmesh.renderer.enabled;
	}
}
