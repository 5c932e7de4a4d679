/*
 * Disables world-map dragging for as long as this object exists and turns it back on when the
 * object is destroyed.
 */
using UnityEngine;

public class StoreControlWoldmapDrag : MonoBehaviour {
	public WorldMapDrag worldmapDrag;

	void Start () {
		worldmapDrag.enabled = false;
	}

	void OnDestroy(){
		worldmapDrag.enabled = true;
	}
}
