/*
 * Halts an enemy when its trigger touches a Guarimbero-tagged object to its left or a House,
 * stores that target and sets animator state 2. HitGuarimbero then damages the stored target and
 * plays a hit sound, or, when the target is gone or has no Health, lets the enemy move and shoot
 * again.
 */
using UnityEngine;

public class EnemyHitTutorial : MonoBehaviour {

	EnemyMoveTutorial movscr;
	EnemyShoot shootscr;

	GameObject hitObj;
	[SerializeField] float Damage = 15;

	AudioSource audioSrc;
	public AudioClip[] audioClips;

	void Start(){
	
		movscr = gameObject.GetComponent<EnemyMoveTutorial>();

		if(gameObject.GetComponent<EnemyShoot>() != null)
		shootscr = gameObject.GetComponent<EnemyShoot>();

		AudioSource[] sources = GetComponentsInChildren<AudioSource>();
		for (int i = 0; i < sources.Length; i++) {

			if(sources[i].name=="hitFX"){
				audioSrc = sources[i];
				// Pushing i past the end stops the search at the first source named hitFX.
				i = sources.Length;
			}

		}

	}

	void OnTriggerEnter2D(Collider2D col){
		Collide(col);
	}

	void OnTriggerStay2D(Collider2D col){
		// Handling Stay as well keeps the enemy halted for as long as contact lasts, not only on
		// first touch.
		Collide(col);
	}

	void Collide(Collider2D col){
		if(col.gameObject.tag=="Guarimbero"){
			// Only targets to the enemy's left, the way it walks, stop it.
			if(gameObject.transform.position.x > col.gameObject.transform.position.x){
				movscr.canmove = false;
				if(shootscr != null)
					shootscr.disallowShoot();

				hitObj = col.gameObject;
				gameObject.GetComponent<Animator>().SetInteger("state",2);
			}
		}
		else if (col.gameObject.tag == "House") {
			movscr.canmove = false;
			
			hitObj = col.gameObject;
			gameObject.GetComponent<Animator>().SetInteger("state",2);
		}
	}

	public void HitGuarimbero(){
		if (hitObj!=null && hitObj.GetComponent<Health>()!=null) {
			hitObj.GetComponent<Health>().ReceiveDamage(Damage);

			// With a single clip, the source keeps the clip it already has.
			if(audioClips.Length>1)
				audioSrc.clip = audioClips[Random.Range(0,audioClips.Length)];

			audioSrc.Play();
		}
		else{
			movscr.canmove = true;
			if(shootscr != null)
				shootscr.allowShoot();
		}
	}

}
