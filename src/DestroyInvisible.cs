/*
 * Destroys the assigned object once this renderer is no longer seen by any camera.
 */
using UnityEngine;

public class DestroyInvisible : MonoBehaviour 
{
	public GameObject ob;

	void OnBecameInvisible()
	{
		Destroy(ob);
	}
}
