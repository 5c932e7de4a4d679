/*
 * Forwards drag and release events on this object's collider to the WorldMapDrag component.
 */
using UnityEngine;


public class ModDragWorldmap : MonoBehaviour {
    public WorldMapDrag dragWorldmapObject;
    
    void OnMouseDrag()
    {
        this.dragWorldmapObject.ImportDrag();
    }
    void OnMouseUp()
    {
        this.dragWorldmapObject.ImportMouseUp();
    }
}
