/*
 * Keeps the bar at a fixed x offset from a followed transform. y and z stay as they were at
 * SetFixer, and nothing moves until SetFixer is called.
 */
using UnityEngine;

public class EnergyBarPos : MonoBehaviour {

	private Transform man;
	private Vector3 barpos;
	private float x;
	
	// Update is called once per frame
	void Update () {
		if(man!=null)
		{
			barpos.x = man.position.x + x;
			gameObject.transform.position = barpos;
		}
	}
	
	public void SetFixer(float fix, Transform obj){
		x = fix;
		man = obj;
		barpos = gameObject.transform.position;
	}
}
