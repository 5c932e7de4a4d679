/*
 * Runs once at Start to show the icon of the object equipped in slot index, loaded from Resources
 * under "icons/objects/", and then removes this component.
 */
using UnityEngine;


public class LoadObjectIcon : MonoBehaviour 
{
    public int index;
    private string basePath = "icons/objects/";

	// Use this for initialization
	void Start () 
	{
	    if(GameControl.control.objectsGuarimba[index].getIndexObjectEquipped() != -1)
        {
            int object_index = GameControl.control.objectsGuarimba[index].getIndexObjectEquipped();
            // An equipped object that is not working leaves the sprite unchanged, and only an
            // empty slot (-1) clears it.
            if(GameControl.control.objectsOwned[object_index].IsWorking())
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(basePath + GameControl.control.objectsOwned[object_index].getName());
            }
		}else{
		    gameObject.GetComponent<SpriteRenderer>().sprite = null;
		}
		Destroy(this);
	}
}
