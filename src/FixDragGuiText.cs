/*
 * Each frame places a GUIText at its parent's viewport position. Once per showing of the menu,
 * after the menu has stopped moving, this component turns itself off and back on.
 */
using UnityEngine;


public class FixDragGuiText : MonoBehaviour {
    public ShowHideMenu menu;
    private bool fix = false;

    void Update () {
        guiText.transform.position = Camera.mainCamera.WorldToViewportPoint (this.transform.parent.position);
        if (menu.show && !menu.move && !fix){
            // The fix flag limits the toggle to one time per showing, and hiding the menu clears
            // the flag for the next showing.
            fix = true;
            this.enabled = false;
            this.enabled = true;
        }else if(!menu.show){
            fix = false;
        }
    }
}
