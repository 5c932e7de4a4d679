/*
 * At Start, shows the sprite loaded from Resources at "icons/guarimberos/" plus the name of the
 * guarimbero in slot index. If that slot is null or not working, the sprite is cleared.
 */
using UnityEngine;


public class LoadGuarimberoIcon : MonoBehaviour {

    public int index;
    private string defaultPath = "icons/guarimberos/";

	// Use this for initialization
	void Start () 
    {
	    if(GameControl.control.guarimberos[index] != null && GameControl.control.guarimberos[index].IsWorking())
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(defaultPath + GameControl.control.guarimberos[index].getName());
        }else{
		    gameObject.GetComponent<SpriteRenderer>().sprite = null;
		}
	}
}
