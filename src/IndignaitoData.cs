using System;
using UnityEngine;


public class IndignaitoData : MonoBehaviour {

	public Health healthScr;
	public Hit hitScr;
	public Shoot shootScr;
	
	float health = 1100.0f;
	float hitDamage = 122.0f;
	float shotCooldown = 2.34f;
	string name = "indignaito(Clone)";
	
	/// <summary>
	/// Only a copy named "indignaito(Clone)" gets these values; any other object is destroyed.
	/// </summary>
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
