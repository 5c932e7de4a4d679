/*
 * On mouse release, with no tap-distance check, spawns the store prefab 3 units along z from the
 * camera and destroys menu_prefab if it is set. On the world map it also attaches
 * StoreControlWoldmapDrag wired to worldmapDrag.
 */
using UnityEngine;

public class OpenStoreGoogleIAP : MonoBehaviour {

	public GameObject google_store_prefab;
	public GameObject menu_prefab;
	public bool worldmap;
	public WorldMapDrag worldmapDrag;
	
	void OnMouseUp () {
		Vector3 camera_position = Camera.main.transform.position;
		camera_position.z += 3;
		GameObject gsgo = (GameObject)Instantiate (google_store_prefab,camera_position , Quaternion.identity);
		if (menu_prefab) {
			Destroy(menu_prefab);
		}
		if (worldmap) {
			gsgo.AddComponent<StoreControlWoldmapDrag>();
			gsgo.GetComponent<StoreControlWoldmapDrag>().worldmapDrag = worldmapDrag;
		}
	}
}
