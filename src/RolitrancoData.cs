/*
 * Configures a rolitranco at Start with health 380, speed 1.05, idle time 10 and 3 steps, stats
 * 25, 10 and index 1, and hit damage 22.4.
 */
using System;
using UnityEngine;


public class RolitrancoData : MonoBehaviour {

	public Health healthScr;
	public EnemyMove moveScr;
	public EnemyStats statsScr;
	public EnemyHit hitScr;
	
	float health = 380.0f;
	float movementSpeed = 1.05f;
	int idleTime = 10;
	int steps = 3;
	bool canmove = true;
	int rewardForRetire = 25;
	int coinsReward = 10;
	int index = 1;
	float damage = 22.4f;
	string name = "rolitranco(Clone)";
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
