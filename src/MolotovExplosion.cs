/*
 * Counts living_time down, then sets the animator's die flag every frame; DestroyExplosion removes
 * the object when called.
 */
using UnityEngine;

public class MolotovExplosion : MonoBehaviour {

	public float living_time;
	
	// Update is called once per frame
	void Update () {
		if (living_time < 0) {
			GetComponent<Animator>().SetBool("die", true);
		}
		else {
			living_time -= Time.deltaTime;
		}
	}
	
	public void DestroyExplosion() {
		Destroy(gameObject);
	}
}
