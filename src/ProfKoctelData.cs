/*
 * At Start, an object named exactly "koctel(Clone)" gets 510 health, 22.8 hit damage and an 11.425
 * shot cooldown; an object with any other name is destroyed.
 */
using System;
using UnityEngine;


public class ProfKoctelData : MonoBehaviour {

	public Health healthScr;
	public Hit hitScr;
	public Shoot shootScr;
	
	float health = 510.0f;
	float hitDamage = 22.8f;
	float shotCooldown = 11.425f;
	string name = "koctel(Clone)";
	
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
