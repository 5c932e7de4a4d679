/*
 * At Start, an object named exactly "piro(Clone)" gets 730 health, 54.4 hit damage and a 6.0 shot
 * cooldown; an object with any other name is destroyed.
 */
using System;
using UnityEngine;


public class PiroData : MonoBehaviour {

	public Health healthScr;
	public Hit hitScr;
	public Shoot shootScr;
	
	float health = 730.0f;
	float hitDamage = 54.4f;
	float shotCooldown = 6.0f;
	string name = "piro(Clone)";
	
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
