/*
 * Forwards clicks on this object to the RetireButton's RetireGuarimbero, selecting the tile
 * assigned to it.
 */
using UnityEngine;

public class Tile : MonoBehaviour {

	public TileTaken tile; 
	private RetireGuarimbero retire_button;

	// Use this for initialization
	void Start () {

		retire_button = GameObject.Find ("RetireButton").GetComponent<RetireGuarimbero> ();
	


	}
		
	void OnMouseDown(){

		if (tile != null) {
			retire_button.selectTile (tile);
		}
	}


	
}
