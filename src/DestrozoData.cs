/*
 * Configures a destrozo at Start with health 1450, movement speed 0.8, idle time 10 and 3 steps,
 * stats 25, 18 and index 4, and hit damage 37.
 */
using System;
using UnityEngine;


public class DestrozoData : MonoBehaviour {

	public Health healthScr;
	public EnemyMove moveScr;
	public EnemyStats statsScr;
	public EnemyHit hitScr;
	
	float health = 1450.0f;
	float movementSpeed = 0.8f;
	int idleTime = 10;
	int steps = 3;
	bool canmove = true;
	int rewardForRetire = 25;
	int coinsReward = 18;
	int index = 4;
	float damage = 37;
	string name = "destrozo(Clone)";
	
	void Start(){
		// Instantiate appends "(Clone)" to an object's name, so only a copy named exactly this way
		// is set up; any other name, such as a renamed copy, is destroyed.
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
