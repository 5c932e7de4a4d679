/*
 * Sets the mesh material's alpha to from, then raises it by elapsed time each frame, about one
 * unit per second, until it reaches to, and then removes itself.
 */
using UnityEngine;
using System.Collections;

public class FontMaterialFading : MonoBehaviour {

	public MeshRenderer mesh;

	public float from;
	public float to;

	Color color;

	void Start(){
		color = mesh.material.color;
		color.a = from;
		mesh.material.color = color;

		StartCoroutine (Fade());
	}

	IEnumerator Fade(){
		while (mesh.material.color.a < to) {
			color.a += Time.deltaTime;
			mesh.material.color = color;
			yield return null;
		}

		Destroy (this);
	}

}
