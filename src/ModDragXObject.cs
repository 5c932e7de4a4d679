/*
 * Forwards press, drag and release events on this object's collider to the DragX component.
 */
using UnityEngine;


public class ModDragXObject : MonoBehaviour {
    public DragX dragXObject;
    
    void OnMouseDown(){
        this.dragXObject.ImportMouseDown();
    }
    void OnMouseDrag(){
        this.dragXObject.ImportMouseDrag();
    }
    void OnMouseUp(){
        this.dragXObject.ImportMouseUp();
    }
}
