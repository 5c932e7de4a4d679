/*
 * Calling Destroy() removes the whole GameObject this component sits on.
 */
using UnityEngine;


public class DestroyAnimation : MonoBehaviour
{
    public void Destroy()
    {
        Destroy(this.gameObject);
    }
}
