using UnityEngine;

/// <summary>
/// Runs in the editor too, so sortingOrder can be edited as a float and applied live.
/// </summary>
[ExecuteInEditMode]
public class SortingOrderUpdate : MonoBehaviour {
	
	public float SortingOrder;
	private Renderer cachedRenderer;
	
	// Use this for initialization
	void Start () {
		cachedRenderer = GetComponent<Renderer>();
		if (!cachedRenderer){
			Destroy(this);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The float is cut toward zero, e.g. 2.9 becomes order 2.
		cachedRenderer.sortingOrder = (int)SortingOrder;
	}
}
