/*
 * At Start, an object named exactly "punnorocas(Clone)" gets 275 health, 31.45 hit damage and a
 * 4.22 shot cooldown; an object with any other name is destroyed.
 */
using System;
using UnityEngine;


public class PunnoRocasData : MonoBehaviour {

	public Health healthScr;
	public Hit hitScr;
	public Shoot shootScr;
	
	float health = 275.0f;
	float hitDamage = 31.45f;
	float shotCooldown = 4.22f;
	string name = "punnorocas(Clone)";
	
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
