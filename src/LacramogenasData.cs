/*
 * Configures a lacramogenas at Start with health 720, speed 0.8, idle time 10 and 2 steps, stats
 * 25, 25 and index 5, hit damage 51.25 and a shot cooldown of 13.
 */
using System;
using UnityEngine;


public class LacramogenasData : MonoBehaviour {

	public Health healthScr;
	public EnemyMove moveScr;
	public EnemyStats statsScr;
	public EnemyHit hitScr;
	public EnemyShoot shootScr;
	
	float health = 720.0f;
	float movementSpeed = 0.8f;
	int idleTime = 10;
	int steps = 2;
	bool canmove = true;
	int rewardForRetire = 25;
	int coinsReward = 25;
	int index = 5;
	float damage = 51.25f;
	float shotCooldown = 13;
	string name = "lacramogenas(Clone)";
	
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
