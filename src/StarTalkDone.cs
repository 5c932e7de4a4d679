/*
 * Clears the Animator's talk flag when SetTalkDone is called.
 */
using UnityEngine;

public class StarTalkDone : MonoBehaviour {
	public Animator anim;

	public void SetTalkDone () {
		anim.SetBool("talk", false);
	}
}
