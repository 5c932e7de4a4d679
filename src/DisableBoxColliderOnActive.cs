/*
 * Keeps the assigned collider off while this component is enabled and turns it back on when the
 * component is disabled.
 */
using UnityEngine;

public class DisableBoxColliderOnActive : MonoBehaviour 
{
	public BoxCollider2D boxCollider;

	void OnEnable()
	{
		boxCollider.enabled = false;
	}

	void OnDisable()
	{
		boxCollider.enabled = true;
	}

}
