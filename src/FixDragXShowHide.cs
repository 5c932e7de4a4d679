/*
 * Keeps the DragX component disabled while the menu is hidden or still moving, and enables it
 * otherwise.
 */
using UnityEngine;


public class FixDragXShowHide : MonoBehaviour {
    public DragX component;
    public ShowHideMenu menu;
    
    void Update () {
        if(!menu.show | menu.move){
            component.enabled = false;
        }else{
            component.enabled = true;
        }
    }
}
