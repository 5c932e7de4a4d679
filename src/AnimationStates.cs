/*
 * Sets the Animator's integer "state" parameter, so other scripts can choose an animation by
 * number.
 */
using UnityEngine;

public class AnimationStates : MonoBehaviour 
{
	public Animator anim;

	public void SetState(int state)
	{
		anim.SetInteger("state", state);
	}
	
}
