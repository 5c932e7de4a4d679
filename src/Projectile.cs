/*
 * Moves a projectile to the right each frame, with an optional growing speed. On touching an enemy
 * it deals damage, spawns an effect, strips its sprites and collider, and destroys itself once the
 * hit sound has finished.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {

    public float MovementSpeed;
    public float exponencialSpeed;
    public float Damage;
    public GameObject particule;
    private float x;
    public ProyectileFly flyScr;
    public AudioSource collisionAudio;
    public GameObject[] sprites;

	// Use this for initialization
	void Start () {

        // Half the visible width plus one unit. With aspect 16/9 and size 5 this is about 9.89.
        x = Camera.main.aspect * Camera.main.orthographicSize + 1f;

	}

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.right * MovementSpeed * Time.deltaTime);
        // Past the edge the object is removed, but not while the hit sound is still playing.
        if ((Mathf.Abs(gameObject.transform.position.x) > x) && !collisionAudio.isPlaying)
        {
            Destroy(gameObject);
        }
        // The speed term rises by 1.5 per second, and its cube is added to the speed every frame.
        // For example, at 2 with a 0.02 s frame it becomes 2.03 and adds about 8.37.
        if (exponencialSpeed > 0)
        {
            exponencialSpeed += Time.deltaTime*1.5f;
            MovementSpeed +=Mathf.Pow(exponencialSpeed,3);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {

        // A switched-off collider means this projectile has already hit in this step.
        if (col.tag == "Enemy" && collider2D.enabled)
        {
            col.GetComponent<Health>().ReceiveDamage(Damage);
            collisionAudio.Play();
            if (particule != null)
            {
                Vector3 pos = transform.position;
                // The spawn point depends on the effect prefab's name: 1.5 units lower for the
                // molotov and 1 unit right for fireworks.
                switch (particule.name)
                {
                    case "MolotovExplosion":
                        pos.y -= 1.5f;
                        break;
                    case "FireworksExplosion":
                        pos.x++;
                        break;
                }
                Instantiate(particule, pos, Quaternion.identity);
            }
            DestroyComponents();
        }
    }

    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Passes the target value to the fly script.
    /// </summary>
    public void Target(float target)
    {
        flyScr.SetFly(target);
    }

    private void DestroyComponents()
    {
        for (int i = 0; i < sprites.Length; i++)
        {
            Destroy(sprites[i]);
        }
        // Destroy only takes effect at the end of the frame, so the collider is disabled first;
        // the enabled check in OnTriggerEnter2D relies on this.
        collider2D.enabled = false;
        Destroy(collider2D);
        StartCoroutine(DestroyOnAudioFinish());
    }

    private System.Collections.IEnumerator DestroyOnAudioFinish()
    {
        if (collisionAudio.isPlaying)
        {
            // Waits for the clip's full length, not only the part still left to play.
            yield return new WaitForSeconds(collisionAudio.clip.length);
        }
        Destroy(gameObject);
    }
}
