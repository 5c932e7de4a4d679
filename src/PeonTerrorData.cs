/*
 * Configures a peonterror at Start with health 410, speed 0.4, idle time 10 and 6 steps, stats 25,
 * 19 and index 3, hit damage 35.2 and a shot cooldown of 8.
 */
using System;
using UnityEngine;


public class PeonTerrorData : MonoBehaviour {

	public Health healthScr;
	public EnemyMove moveScr;
	public EnemyStats statsScr;
	public EnemyHit hitScr;
	public EnemyShoot shootScr;
	
	float health = 410.0f;
	float movementSpeed = 0.4f;
	int idleTime = 10;
	int steps = 6;
	bool canmove = true;
	int rewardForRetire = 25;
	int coinsReward = 19;
	int index = 3;
	float damage = 35.2f;
	float shotCooldown = 8;
	string name = "peonterror(Clone)";
	
	void Start(){
		// Only an object named exactly like an instantiated copy is configured; any other name
		// destroys the object.
		if(gameObject.name.Equals(name)){
			healthScr.setInitHealth( health );
			moveScr.setInitMovement( movementSpeed, idleTime, steps, canmove );
			statsScr.setStats( rewardForRetire, coinsReward, index );
			hitScr.setDamage( damage );
			shootScr.setCooldown(shotCooldown);
		}else{
			Destroy(gameObject);
		}
	}
}
