/*
 * Every four seconds, advances the animator's state through 1 to 6, wrapping from 6 back to 1.
 */
using UnityEngine;
using System.Collections;

public class EnemyPresentation : MonoBehaviour {

	public Animator animator;
	int state = 0;

	void Start () {
		StartCoroutine (DoPresentation ());
	}

	IEnumerator DoPresentation(){
		while (true) {
			yield return new WaitForSeconds (4f);
			state = state == 6 ? 1 : state + 1;
			animator.SetInteger ("state", state);
		}
	}

}
