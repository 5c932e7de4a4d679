/*
 * Loads scene_name on a tap, which means the release must be within one world unit of the press on
 * both x and y, and GameControl saves before the load.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
    public string scene_name;
    Vector2 pos;

    void OnMouseDown () {
        pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseUp()
    {
        if (Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 1.0f)
        {
			if(Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 1.0f)
			{
				GameControl.control.Save();
            	Application.LoadLevel (scene_name);
			}
        }
    }

    /// <summary>
    /// Loads the scene directly, skipping both the tap check and the save.
    /// </summary>
    public void Loadlevel()
    {
        Application.LoadLevel(scene_name);
    }
}
