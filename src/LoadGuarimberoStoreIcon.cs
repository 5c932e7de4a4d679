/**
 *  Loads guarimbero icon
 */
using UnityEngine;

public class LoadGuarimberoStoreIcon : MonoBehaviour
{
	public int index;

	public SpriteRenderer spriteRdr;
	public Sprite empty_box;

	private string basePath = "icons/guarimberos/";

	void Update()
	{
		// Runs every frame: a slot with a working guarimbero shows its store icon, loaded by name
		// from Resources, otherwise the tinted empty box.
		if (GameControl.control.guarimberos [index] != null && GameControl.control.guarimberos [index].IsWorking ()) {
			spriteRdr.sprite = Resources.Load<Sprite>(basePath + GameControl.control.guarimberos[index].getName() + "_store");

			spriteRdr.color = Color.white;
		} else {
			spriteRdr.sprite = empty_box;
			// The Vector4 converts to Color as red, green, blue, alpha.
			spriteRdr.color = new Vector4 (1.0f, 0.5451f, 0.5451f, 0.804f);
		}
	}
}
