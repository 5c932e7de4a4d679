using UnityEngine;

/// <summary>
/// Switches the Animator's state parameter among the values 1, 2 and 3.
/// </summary>
public class CapitanStarAnimation : MonoBehaviour 
{
	public Animator capitan_star;

	public void SayHello()
	{
		capitan_star.SetInteger("state", 1);
	}

	/// <summary>
	/// Once the bye flag is set, Idle sets state 1 instead of 2, and only then does Byebye set
	/// move.
	/// </summary>
	public void Idle()
	{
		if (!capitan_star.GetBool("bye"))
		{
			capitan_star.SetInteger("state", 2);
		}
		else
		{
			capitan_star.SetInteger("state", 1);
		}
	}

	public void Talk()
	{
		capitan_star.SetInteger("state", 3);
	}

	public void Byebye()
	{
		if (capitan_star.GetBool("bye"))
		{
			capitan_star.SetBool("move", true);
		}
	}
}
