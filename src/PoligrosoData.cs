/*
 * Configures a poligroso at Start with health 360, speed 0.9, idle time 10 and 3 steps, stats 25,
 * 14 and index 2, hit damage 25.33 and a shot cooldown of 6.
 */
using System;
using UnityEngine;


public class PoligrosoData : MonoBehaviour {

	public Health healthScr;
	public EnemyMove moveScr;
	public EnemyStats statsScr;
	public EnemyHit hitScr;
	public EnemyShoot shootScr;
	
	float health = 360.0f;
	float movementSpeed = 0.9f;
	int idleTime = 10;
	int steps = 3;
	bool canmove = true;
	int rewardForRetire = 25;
	int coinsReward = 14;
	int index = 2;
	float damage = 25.33f;
	float shotCooldown = 6;
	string name = "poligroso(Clone)";
	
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
