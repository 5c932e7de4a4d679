using UnityEngine;

public class EnergyLabel : MonoBehaviour {
	private Energy escr;
	private TextMesh energylbl;
	
	// Use this for initialization
	void Start () {
		escr = GameObject.Find("GameLogic").GetComponent<Energy>();
		energylbl = gameObject.GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame from GameLogic's Energy.
		energylbl.text = escr.energy.ToString();
	}
}
