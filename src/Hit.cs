using UnityEngine;

/// <summary>
/// Melee hit for a defender. When an Enemy enters from its right, it stops any Shoot, switches to
/// animator state 3 and remembers that enemy. HitEnemy deals damage and plays a clip while the
/// enemy still has a collider. Otherwise it re-allows shooting and returns to state 1.
/// </summary>
public class Hit : MonoBehaviour {

    public Shoot shootScr;
    private float damage;
    private GameObject enemy;
    public AudioSource audioSrc;
    public AudioClip[] audioClips;
    private int index;

	// Use this for initialization
	void Start () {
        // The store index is read once and used for hit statistics.
        index = gameObject.GetComponent<Index>().store_index;
	}

	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "Enemy")
        {
            if (gameObject.transform.position.x < col.gameObject.transform.position.x)
            {
                
                if (shootScr != null)
                {
                    shootScr.disallowShoot();
                }
                gameObject.GetComponent<Animator>().SetInteger("state", 3);
                enemy = col.gameObject;
            }
        }
	}

    //Esta funcion la llama el evento para que el objeto pegue
    public void HitEnemy()
    {
        // Health destroys a retired enemy's collider, so a retired enemy ends the attack here.
        if (enemy!=null && enemy.collider2D != null)
        {
            enemy.GetComponent<Health>().ReceiveDamage(damage);
            GameControl.control.guarimberoStore[index].addHitGiven();
            if (audioClips.Length > 1)
                audioSrc.clip = audioClips[Random.Range(0, audioClips.Length)];
            audioSrc.Play();
        }
        else
        {
            if (gameObject.GetComponent<Shoot>() != null)
            {
                gameObject.GetComponent<Shoot>().allowShoot();
            }
            gameObject.GetComponent<Animator>().SetInteger("state", 1);
        }
    }

    /// <summary>
    /// damage stays 0 until this is called.
    /// </summary>
    public void setDamage(float value)
    {
        damage = value;
    }
}
