/*
 * At Start, an object named exactly "mole(Clone)" gets 1200 health, 49.5 hit damage and a 3.95
 * shot cooldown; an object with any other name is destroyed.
 */
using System;
using UnityEngine;


public class MoleData : MonoBehaviour {

	public Health healthScr;
	public Hit hitScr;
	public Shoot shootScr;
	
	float health = 1200.0f;
	float hitDamage = 49.5f;
	float shotCooldown = 3.95f;
	string name = "mole(Clone)";
	
	void Start(){
		if(gameObject.name.Equals(name)){
			healthScr.setInitHealth( health );
			hitScr.setDamage( hitDamage );
			shootScr.setCooldown(shotCooldown);
		}else{
			Destroy(gameObject);
		}
	}
}
