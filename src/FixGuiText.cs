/*
 * Each frame moves the text to this object's screen position, given as a fraction of the screen
 * plus the x and y offsets.
 */
using UnityEngine;


public class FixGuiText: MonoBehaviour {

    public GameObject text;
    public float x,y;

    void Update() {
        Vector2 newpos = Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
        // For example, a pixel x of 400 on an 800-wide screen with x set to 0.05 gives 0.55.
        Vector2 correction = new Vector2 (newpos.x / Screen.width + x, newpos.y / Screen.height + y);
        text.transform.position = correction; 
    }
}
