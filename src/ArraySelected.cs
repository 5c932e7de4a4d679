using UnityEngine;

/// <summary>
/// The slot selected in a store row, shared by the row's scripts; -1 means none.
/// </summary>
public class ArraySelected : MonoBehaviour {
	public int index = -1;
}
