/*
 * Stops an enemy and switches its animator to state 2 when it touches a House or a Guarimbero to
 * its left, and remembers that target. The animation calls HitGuarimbero, which damages the
 * target's Health and plays a clip, or resumes movement and shooting once the target is gone or
 * has no Health. damage stays 0 until setDamage or the adjusters change it.
 */
using UnityEngine;

public class EnemyHit : MonoBehaviour {

	EnemyMove movscr;
	EnemyShoot shootscr;
	float damage;
	GameObject hitObj;
	
	public AudioSource audioSrc;
			public AudioClip[] audioClips;
	
	// Use this for initialization
	void Start () {
		movscr = gameObject.GetComponent<EnemyMove>();
		if(gameObject.GetComponent<EnemyShoot>()!=null){
			shootscr = gameObject.GetComponent<EnemyShoot>();
		}
	}
	
	
	void OnTriggerEnter2D(Collider2D col) {
        Collide(col);
    }
	
	/// <summary>
	/// Stay as well as Enter, so an enemy freed after a kill stops again at a unit it already
	/// overlaps.
	/// </summary>
	void OnTriggerStay2D(Collider2D col) {
		Collide(col);
	}
	
	void Collide(Collider2D col){
		if(col.gameObject.tag=="Guarimbero"){
			//if the collided object is in front of the enemy
			if(gameObject.transform.position.x > col.gameObject.transform.position.x){
				movscr.stopMovement();
				if(shootscr!=null){
					shootscr.disallowShoot();
				}
				hitObj = col.gameObject;
				
				gameObject.GetComponent<Animator>().SetInteger("state",2);
				
			}
		}
		
		if(col.gameObject.tag=="House"){
				movscr.stopMovement();
				hitObj = col.gameObject;
				
				gameObject.GetComponent<Animator>().SetInteger("state",2);
		}
	}	
	
	/// <summary>
	/// Call on animation to Hit
	/// </summary>
	public void HitGuarimbero(){
		if(hitObj!=null && hitObj.GetComponent<Health>()!=null){
			hitObj.GetComponent<Health>().ReceiveDamage(damage);
			
			// With one clip or none, the source keeps whatever clip it already has.
			if(audioClips.Length>1){
				audioSrc.clip = audioClips[Random.Range(0,audioClips.Length)];
			}
			
			audioSrc.Play();
		
		}else{
			//if the guarimbero is destroyed
			movscr.allowMovement();
			
			if(shootscr!=null){
				shootscr.allowShoot();
			}
		}
	}
	
	public void decreaseDamage(float value){
		damage = damage - value;
	}
	public void increaseDamage(float value){
		damage = damage + value;
	}
	public void multiplyDamage(float value){
		damage = damage * value;
	}
	public float getDamage(){
		return damage;
	}
	public void setDamage(float value){
		damage = value;
	}
}
