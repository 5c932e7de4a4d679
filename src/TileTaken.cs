using UnityEngine;

/// <summary>
/// A placement tile: whether a unit or object stands on it, and which.
/// </summary>
public class TileTaken : MonoBehaviour {
	public bool isTaken;
	public GameObject Tower;
}
