/*
 * Moves down at speed along its own axes each frame. Hit notifies the table and tilts it by a
 * random angle of up to bounce_grads either way, which bends its path. It is destroyed once off
 * screen.
 */
using UnityEngine;

public class HitTable : MonoBehaviour {
	public TableMovement table;
	public float speed;
	
	public float bounce_grads;
	// Update is called once per frame
	
	void Update () {
		gameObject.transform.Translate (Vector3.down * speed * Time.deltaTime);
	}
	
	public void Hit(){
		table.HittedTable();
		gameObject.transform.Rotate(new Vector3(0,0,Random.Range(-bounce_grads,bounce_grads)));
		this.enabled = true;
	}
	
	void OnBecameInvisible(){
		Destroy (this.gameObject);
	}
}
