/*
 * Clicking an enemy moves the shared enemy energy bar held by the Popular object to this enemy and
 * points it at this Health. EnergyBarPos then keeps the bar at that offset as base_pos moves.
 */
using UnityEngine;

public class EnergyBarEnemy : MonoBehaviour {
	
	public Health health;
	private GameObject energybar;
	private EnergyBar eb_scr;
	private float fix_x;
	public Transform base_pos;
	
	// Use this for initialization
	void Start () {
		energybar = GameObject.Find("Popular").GetComponent<Popular>().energybarEnemy;
		eb_scr = energybar.GetComponent<EnergyBar>();
	}
	
	void OnMouseDown(){
		// Switching the bar off and on brings it back even after EnergyBar deactivated itself for
		// lack of a Health.
		energybar.SetActive(false);
		energybar.SetActive(true);
		energybar.transform.position = BarPos();
		eb_scr.energyPorcentage = health;
		energybar.GetComponent<EnergyBarPos>().enabled = true;
		// fix_x is set by BarPos on the line above, so that call must come first.
		energybar.GetComponent<EnergyBarPos>().SetFixer(fix_x,base_pos);
	}
	
	Vector3 BarPos() {
		Vector3 pos = base_pos.position;
		YaxisPosition y_scr = gameObject.GetComponent<YaxisPosition>();
		fix_x = y_scr.bar_pos.x;
		pos.x += fix_x;
		// The vertical offset scales with the object's x scale; the horizontal one does not.
		pos.y += y_scr.bar_pos.y * gameObject.transform.localScale.x;
		return pos;
	}
}
