using UnityEngine;
using System.Collections;

/// <summary>
/// Projectile that flies left; it is destroyed when it leaves the view, passes the x bound or hits
/// a target.
/// </summary>
public class EnemyProjectile : MonoBehaviour {
	
	public float MovementSpeed;
	public float Damage;
	private float x;
	public ProyectileFly flyScr;
	public bool dont_destroy_on_collide;
	public AudioSource collisionAudio;
    public GameObject[] sprites;

	// Use this for initialization
	void Start () {
        // Half the visible width plus a 1 unit margin, e.g. aspect 16/9 and size 5 give 8.89 + 1 =
        // 9.89.
        x = Camera.main.aspect * Camera.main.orthographicSize + 1;
    }
	// Movimiento del projectil
	void Update () {
		transform.Translate(Vector3.left *MovementSpeed * Time.deltaTime);
        // Abs removes it past either edge.
        if (Mathf.Abs(gameObject.transform.position.x) > x)
			Destroy(gameObject);
	}

    //Colision con elementos que hagan daño
	void OnTriggerEnter2D(Collider2D col){
        //Si el projectil explota:
		if(col.tag == "Guarimbero")
        {
			// Normal projectiles damage once and vanish after their sound. The other kind hands
			// its speed, bound and fly script to LacrimogenaBehavior.
			if(!dont_destroy_on_collide)
			{
				if(col.GetComponent<Health>()!=null)
					col.GetComponent<Health>().ReceiveDamage(Damage);
				StartCoroutine(DestroyOnAudioFinish());
			}else{
				collisionAudio.Play();
				GetComponent<Animator>().enabled = true;
				if(gameObject.GetComponent<LacrimogenaBehavior>()!=null)
					gameObject.GetComponent<LacrimogenaBehavior>().LacrimogenaCollide(MovementSpeed,x,flyScr);
				// Removes only this script, so the object and its animation stay but this code no
				// longer hits anything.
				Destroy(this);
			}
        }

        // A barricade stops the projectile only on a roll below its defence value, e.g. 30 gives a
        // 30% chance. Otherwise it flies on.
        if (col.tag == "Barricade"){
            if (col.GetComponentInParent<Health>() != null)
            {
                int probability = col.GetComponentInParent<BarricadeDefenseProbability>().getDefenseProbability();
                // The integer max is exclusive, so this is 0..99.
                int roll = Random.Range(0, 100);
                if (roll < probability)
                {
                    col.GetComponentInParent<Health>().ReceiveDamage(Damage);
                    StartCoroutine(DestroyOnAudioFinish());
                }
            }
        }
	}

    //El objeto desaparece al no estar dentro de la vista
	void OnBecameInvisible() {
		Destroy(gameObject);
	}

	public void Target(float target){
		flyScr.SetFly(target);
	}

    //Cuando se produce la colision se destruye el objeto una vez termine el sonido
	IEnumerator DestroyOnAudioFinish()
	{
        //Desabilitar colision
        Destroy(this.collider2D);
        //Desabilitar sprites
        int i;
        // The collider is removed before the wait, so no second trigger fires while the sound
        // plays.
        for (i = 0; i < sprites.Length; i++)
        {
            Destroy(sprites[i]);
        }
        collisionAudio.Play();
        // If the sound did not start, the object is destroyed at once.
        if (collisionAudio.isPlaying)
            yield return new WaitForSeconds(collisionAudio.clip.length);
        Destroy(gameObject);
	}
}
