/*
 * Works as a tap button that hides two menus. Pressing shrinks the object by 0.15 on x and y, and
 * releasing adds the 0.15 back, so the size returns to where it was.
 */
using UnityEngine;


public class HideMenu : MonoBehaviour {

    public ShowHideMenu menu1, menu2;
    public bool isButton;
    
    private Vector2 dragposition;
    private float sz = 0.15f;
    
    void OnMouseDown()
    {
        gameObject.transform.localScale = new Vector3( gameObject.transform.localScale.x - sz, gameObject.transform.localScale.y - sz, transform.localScale.z );
        dragposition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
    }
    void OnMouseUp()
    {
        // The release counts as a tap only when the pointer has moved less than one world unit
        // horizontally since the press; a longer drag hides nothing, but the scale is still
        // restored.
        if(Mathf.Abs(dragposition.x - Camera.main.ScreenToWorldPoint (Input.mousePosition).x) < 1.0f){
            menu1.Hide();
            menu2.Hide();
        }
        gameObject.transform.localScale = new Vector3( gameObject.transform.localScale.x + sz, gameObject.transform.localScale.y + sz, transform.localScale.z );
    }
}
