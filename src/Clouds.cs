/*
 * Spawns random cloud prefabs: four at random x across the map at start, then one at the right
 * edge every time_min to time_max seconds. Each cloud gets a random y within the camera view, a
 * scale change of up to 0.5 either way, and a despawn bound at the map's left edge.
 */
using UnityEngine;

public class Clouds : MonoBehaviour {

	public GameObject[] clouds;
	public int time_min;
	public int time_max;
	public GameObject map;
	float map_bound;
	
	Vector3 instance_pos;
	
	float cd;
	
	void Start () {
		map_bound = map.GetComponent<SpriteRenderer>().bounds.max.x + 1;
		for (int i=0; i<4; i++) {
			instance_pos = new Vector3(Random.Range(-map_bound, map_bound), 0, -2);
			InstantiateCloud();
		}
		// After the initial scatter, every later cloud starts just beyond the right edge.
		instance_pos = new Vector3(map_bound, 0, -2);
	}
	
	// Update is called once per frame
	void Update () {
		if (cd < 0) {
			// Integer overload, so cd is a whole number from time_min up to time_max - 1.
			cd = Random.Range(time_min, time_max);
			InstantiateCloud();
		}
		else {
			cd -= Time.deltaTime;
		}
	}
	
	void InstantiateCloud() {
		
		instance_pos.y = Random.Range(-Camera.main.orthographicSize, Camera.main.orthographicSize);
		
		GameObject cl = (GameObject) Instantiate(clouds[Random.Range(0, clouds.Length)], instance_pos, Quaternion.identity);
		cl.GetComponent<CloudMovement>().map_bound = -map_bound;
		
		float sz = Random.Range(-.5f, .5f);
		cl.transform.localScale = new Vector3(cl.transform.localScale.x + sz, cl.transform.localScale.y + sz, 1);
	}
}
