/*
 * Destroys obj when the mouse is released over this collider or when Destroy is called, while
 * DestroyItself removes this script's own object.
 */
using UnityEngine;


public class DestroyObject : MonoBehaviour {
    public GameObject obj;
    void OnMouseUp(){
        if (obj != null) {
            Destroy(obj);
        }
    }
    public void Destroy(){
        Destroy( obj );
    }
    public void DestroyItself(){
        Destroy( gameObject );
    }
}
