/*
 * Destroys this whole GameObject as soon as this component or its object is disabled.
 */
using UnityEngine;

public class DestroyOnDisable : MonoBehaviour 
{
	void OnDisable()
	{
		Destroy(this.gameObject);
	}
}
