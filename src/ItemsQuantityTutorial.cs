using UnityEngine;

public class ItemsQuantityTutorial : MonoBehaviour {
	public TextMesh quantityText;
	public int quantity;
	// Update is called once per frame
	void Update () {
		// The count is redrawn every frame, so changes to quantity show up at once.
		quantityText.text = quantity.ToString ();
	}
}
