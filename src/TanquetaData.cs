/*
 * Configures a tanqueta at Start with health 5000, speed 0.8, idle time 10 and 3 steps, stats
 * 1000, 250 and index 7, and hit damage 240.
 */
using System;
using UnityEngine;


public class TanquetaData : MonoBehaviour {

	public Health healthScr;
	public EnemyMove moveScr;
	public EnemyStats statsScr;
	public EnemyHit hitScr;
	
	float health = 5000.0f;
	float movementSpeed = 0.8f;
	int idleTime = 10;
	int steps = 3;
	bool canmove = true;
	int rewardForRetire = 1000;
	int coinsReward = 250;
	int index = 7;
	float damage = 240.0f;
	string name = "tanqueta(Clone)";
	
	void Start(){
		// Only an object named exactly like an instantiated copy is configured; any other name
		// destroys the object.
		if(gameObject.name.Equals(name)){
			healthScr.setInitHealth( health );
			moveScr.setInitMovement( movementSpeed, idleTime, steps, canmove );
			statsScr.setStats( rewardForRetire, coinsReward, index );
			hitScr.setDamage( damage );
		}else{
			Destroy(gameObject);
		}
	}
}
