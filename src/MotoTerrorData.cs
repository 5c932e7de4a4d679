/*
 * Configures a mototerror at Start with health 1100, speed 2.0, idle time 10 and 1 step, stats 25,
 * 50 and index 6, hit damage 132 and a shot cooldown of 8.
 */
using System;
using UnityEngine;


public class MotoTerrorData : MonoBehaviour {

	public Health healthScr;
	public EnemyMove moveScr;
	public EnemyStats statsScr;
	public EnemyHit hitScr;
	public EnemyShoot shootScr;
	
	float health = 1100.0f;
	float movementSpeed = 2.0f;
	int idleTime = 10;
	int steps = 1;
	bool canmove = true;
	int rewardForRetire = 25;
	int coinsReward = 50;
	int index = 6;
	float damage = 132.0f;
	float shotCooldown = 8.0f;
	string name = "mototerror(Clone)";
	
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
