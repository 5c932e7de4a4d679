using UnityEngine;

/// <summary>
/// Treats a press and release less than 1 world unit apart on both axes as a tap. A tap advances
/// the current level by one and loads the "loading" scene, while longer drags do nothing.
/// </summary>
public class LoadNextLevel : MonoBehaviour {
	
	private int level;
    private Vector2 pos;

    void OnMouseDown()
    {
        pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseUp()
    {
        if (Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 1)
        {
            if (Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 1)
            {
                GameControl.control.setCurrentLevel(GameControl.control.getCurrentLevel() + 1);
                Application.LoadLevel("loading");
            }
        }
    }
}
