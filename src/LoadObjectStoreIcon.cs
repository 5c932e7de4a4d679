/**
 *  Loads objects icon
 */
using UnityEngine;

public class LoadObjectStoreIcon : MonoBehaviour
{
	public int index;

	public SpriteRenderer spriteRdr;
	public Sprite empty_box;

	private string baseIconPath = "icons/objects/";

	void Update(){
		// A value of -1 marks a slot with no equipped object; any other value indexes
		// objectsOwned.
		if (GameControl.control.objectsGuarimba [index].getIndexObjectEquipped () != -1) {
			int indexOwned = GameControl.control.objectsGuarimba [index].getIndexObjectEquipped ();
			// If the equipped object is not working, the sprite and colour stay as they were.
			if (GameControl.control.objectsOwned[indexOwned].IsWorking()) {
				// The sprite is set through this object's own SpriteRenderer, while the colour
				// goes through spriteRdr.
				gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (baseIconPath + GameControl.control.objectsOwned [indexOwned].getName() + "_store");

				spriteRdr.color = Color.white;
			}
		} else {
			gameObject.GetComponent<SpriteRenderer> ().sprite = empty_box;
			spriteRdr.color = new Vector4 (0.0f, 0.67f, 1.0f, 0.8235f);
		}

	}


}
