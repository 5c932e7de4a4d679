/*
 * On release, spawns a copy of the prefab only if the pointer moved less than one world unit on
 * each axis since the press, so drags spawn nothing.
 */
using UnityEngine;

public class InstantiateOnClick : MonoBehaviour {
    public GameObject gameobject;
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
                Instantiate(gameobject);
            }
        }
    }
}
