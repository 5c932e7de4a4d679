/*
 * Deactivates the assigned obj, which may be a different object from the one holding this script.
 */
using UnityEngine;


public class DeactivateComponent : MonoBehaviour
{
	public GameObject obj;
	
    public void Deactivate()
    {
        this.obj.SetActive(false);
    }
}
