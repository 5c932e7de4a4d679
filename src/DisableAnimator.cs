/*
 * Offers three ways to stop the animation: disable the Animator, remove the Animator and this
 * script, or deactivate the object.
 */
using UnityEngine;

public class DisableAnimator : MonoBehaviour 
{
	public Animator anim;

	public void Disable()
	{
		anim.enabled = false;
	}

	public void DestroyAnimator()
	{
		Destroy(anim);
		Destroy(this);
	}

	public void DisableGameObject()
	{
		this.gameObject.SetActive(false);
	}
}
