/*
 * Treats a press and release within 0.4 world units on both axes as a tap. A tap restarts through
 * GameLogic's RestartGame, passing destroyThisMenu, or loads the "tutorial" scene when that
 * component is absent.
 */
using UnityEngine;

public class RestartController : MonoBehaviour {
    public GameObject destroyThisMenu;

    private Vector2 pos;

	void OnMouseDown () {
        pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

    void OnMouseUp()
    {
        if (Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 0.4f) 
        {
            if(Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 0.4f) 
            {
                GameObject gameLogic = GameObject.Find("GameLogic");
                if(gameLogic.GetComponent<RestartGame>())
                    gameLogic.GetComponent<RestartGame>().Restart(destroyThisMenu);
                else
                    Application.LoadLevel("tutorial");
            }
        }
    }
}
