using UnityEngine;

public class RecordGetter : MonoBehaviour {
	public GamelogicResistance glResistance;

	// Update is called once per frame
	void Update () {
		// Read every frame, so the text follows the record while it changes.
		recordTxt.text = glResistance.getRecord ().ToString ();
	}

	public TextMesh recordTxt;
}
