using UnityEngine;

/// <summary>
/// Takes a placed object (a barricade) off its tile once enabled: the tile is freed and the object
/// removed. Disabled on the prefab.
/// </summary>
public class RetireObject : MonoBehaviour {

	void Start ()
	{
		if (gameObject.GetComponent<Tile>() != null)
		{
			gameObject.GetComponent<Tile>().tile.isTaken = false;
		}
		Destroy(gameObject);
	}
}
