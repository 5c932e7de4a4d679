using UnityEngine;

/// <summary>
/// The unit's number in GameControl's store arrays: the hero's store index, the object's index in
/// objectsOwned, or the enemy's type number.
/// </summary>
public class Index : MonoBehaviour {
	public int store_index;
}
