/*
 * At Start, an object named exactly "resortero(Clone)" gets 430 health, 17.5 hit damage and a 4.22
 * shot cooldown; an object with any other name is destroyed.
 */
using System;
using UnityEngine;


public class ResorteroData : MonoBehaviour {

	public Health healthScr;
	public Hit hitScr;
	public Shoot shootScr;
	
	float health = 430.0f;
	float hitDamage = 17.5f;
	float shotCooldown = 4.22f;
	string name = "resortero(Clone)";
	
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
