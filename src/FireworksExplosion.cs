/*
 * Times a firework burst by counting timeout down. During the last 0.5 s the five sparks start one
 * by one, 0.1 s apart; the main emitter stops at zero, all sparks stop at -0.5, and the object is
 * destroyed past -1.5. sparks needs at least five entries.
 */
using UnityEngine;

public class FireworksExplosion : MonoBehaviour {
	
	public float timeout;
	public GameObject firework;
	public GameObject[] sparks;
	
	// Update is called once per frame
	void Update () {
		if (timeout < 0) {
			firework.particleEmitter.emit=false;
		}
		if (timeout < .5f && timeout > 0) {
			sparks[0].particleEmitter.emit=true;
		}
		if (timeout < .4f && timeout > 0) {
			sparks[1].particleEmitter.emit=true;
		}
		if (timeout < .3f && timeout > 0) {
			sparks[2].particleEmitter.emit=true;
		}
		if (timeout < .2f && timeout > 0) {
			sparks[3].particleEmitter.emit=true;
		}
		if (timeout < .1f && timeout > 0) {
			sparks[4].particleEmitter.emit=true;
		}
		
		if (timeout < -.5) {
			for (int i=0; i<sparks.Length; i++) {
				sparks[i].particleEmitter.emit = false;
			}
		}
		
		if (timeout < -1.5) {
			Destroy(gameObject);
		}
		timeout -= Time.deltaTime;
	}
}
