/*
 * Drives a unit's attack cycle. Update counts the cooldown down, then linecasts 9.5 units to the
 * right on the Enemy layer, setting animator state 2 when an enemy is in line and 1 otherwise.
 * InstantiateProyectile spawns the projectile, restarts the cooldown, counts the shot in the store
 * entry read in Start, and aims at the last hit enemy's x.
 */
using UnityEngine;

public class Shoot : MonoBehaviour {


	private float Cooldown;
	public float raycast_fix = 0.5f;
	private float cd;
	private bool canShoot = true;
	public GameObject projectile;
	public Vector2 proyectilePositionFix;
	private Vector2 proyectile_pos;
	private RaycastHit2D hit;
	public Animator anim;
	private bool shooting;
	
	void Start(){
		// The linecast origin is fixed here, so it does not follow later movement of the unit.
		proyectile_pos = gameObject.transform.position;
		proyectile_pos.y += raycast_fix;
		index = gameObject.GetComponent<Index>().store_index;
	
	}


	private int index;
	void Update () {
		if (canShoot) {
			if (cd > 0) {
				cd -= Time.deltaTime;
				if(!shooting)
					anim.SetInteger("state", 1);
			} else {
				hit = Physics2D.Linecast(proyectile_pos, new Vector2(proyectile_pos.x+9.5f, proyectile_pos.y)
				                         , 1 << LayerMask.NameToLayer("Enemy"));
				if (hit) {
					shooting = true;
					gameObject.GetComponent<Animator>().SetInteger("state", 2);
				} else {
					shooting = false;
					gameObject.GetComponent<Animator>().SetInteger("state", 1);
				}
			}
				
		}
	}

	public void InstantiateProyectile(){
		shooting = true;
		Vector3 temp_pos = transform.position;
		temp_pos.x += proyectilePositionFix.x;
		temp_pos.y += proyectilePositionFix.y;
		GameObject newproyectile =(GameObject) Instantiate (projectile, temp_pos, Quaternion.identity);
		cd = Cooldown;
		GameControl.control.guarimberoStore[index].addOneShootGiven();

		if (hit && hit.collider) {

			newproyectile.GetComponent<Projectile>().Target(hit.collider.gameObject.transform.position.x);
		}
	}

	public void SetIdleState(){
		shooting = false;
		gameObject.GetComponent<Animator>().SetInteger("state", 1);
	}

	public void allowShoot(){

		canShoot = true;
	}
	public void disallowShoot(){

		canShoot = false;
	}


	/// <summary>
	/// Cooldown stays 0 until this is called, so each shot restarts cd at zero.
	/// </summary>
	public void setCooldown(float value){
		Cooldown = value;
	}
}
