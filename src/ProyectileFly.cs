/*
 * Makes an object grow toward the midpoint of its horizontal flight and shrink again, and can also
 * spin it. SetFly stores the start, midpoint and target x, then starts a coroutine that resets
 * localScale every frame from the current x.
 */
using UnityEngine;
using System.Collections;

public class ProyectileFly : MonoBehaviour {
	public float rotate;
	private float initX;
	private float endX;
	private float midpoint;

	private Vector3 scale;
	public float faktor;

	private void Awake(){
		scale = transform.localScale;
	}

	private void Start(){
		if (rotate != 0f) StartCoroutine (Rotate ());
	}

	private IEnumerator ToLeft(){
		while (true) {
			if (transform.position.x > midpoint) {
				// Size is scale times (1 + faktor) at the midpoint and falls linearly back to
				// scale at initX and at endX; faktor 0.5 gives 1.5 times the size halfway.
				transform.localScale = scale + faktor*scale*(1f - (transform.position.x - midpoint) / (initX - midpoint));
			} else {
				transform.localScale = scale + faktor*scale*(1f - (midpoint - transform.position.x) / (midpoint - endX));
			}
			yield return null;
		}
	}

	private IEnumerator ToRight(){
		while (true) {
			if (transform.position.x < midpoint) {
				transform.localScale = scale + faktor*scale*(1f - (midpoint - transform.position.x) / (midpoint - initX));
			} else {
				transform.localScale = scale + faktor*scale*(1f - (transform.position.x - midpoint) / (endX - midpoint));
			}
			yield return null;
		}
	}

	private IEnumerator Rotate () {
		while (true) {
			// Cubing keeps the sign: rotate 2 spins 8 degrees per second, and -2 spins the other
			// way.
			transform.Rotate (new Vector3 (0, 0, Time.deltaTime * rotate * rotate * rotate));
			yield return null;
		}
	}

	public void SetFly(float target){
		initX = transform.position.x;
		midpoint = (initX + target) / 2;
		endX = target;
		if(initX < endX){
			StartCoroutine (ToRight ());
		} else {
			StartCoroutine (ToLeft ());
		}
	}
}
