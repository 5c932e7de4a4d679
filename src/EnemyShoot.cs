using UnityEngine;
using System.Collections;

public class EnemyShoot : MonoBehaviour {

	/// <summary>
	/// Cooldown is 0 until a setter below changes it; cd is the time left of the current cooldown.
	/// </summary>
	private float Cooldown;
	private float cd;
	public GameObject projectile;
    private EnemyMove movescr;
    public Vector2 proyectilePositionFix;
    private Vector2 linecast_pos;
    private RaycastHit2D hit;
    private bool canShoot = true;

	// Use this for initialization
	void Start () {
        movescr = gameObject.GetComponent<EnemyMove>();
	}

	// Update is called once per frame
	void Update () {
        if (canShoot){
            if (cd > 0)
            {
                cd -= Time.deltaTime;
                if (!movescr.ismoving)
                {
                    gameObject.GetComponent<Animator>().SetInteger("state", 0);
                }
                movescr.allowMovement();
            }else{
                linecast_pos = gameObject.transform.position;
                linecast_pos.y += 0.5f;
                // 1 << layer makes a mask with only that layer's bit, so colliders on other layers
                // are ignored.
                hit = Physics2D.Linecast(linecast_pos, new Vector2(linecast_pos.x - 10, linecast_pos.y), 1 << LayerMask.NameToLayer("Guarimbero"));

                if (hit)
                {
                    gameObject.GetComponent<Animator>().SetInteger("state", 4);
                    movescr.stopMovement();
                }
            }
        }
	}

	public void InstantiateProyectile()
	{
		Vector3 v = transform.position;
		v += (Vector3)proyectilePositionFix;
		v.z = 0;
		GameObject ball = (GameObject)Instantiate(projectile, v, Quaternion.identity);
		// The cooldown restarts only when a projectile is spawned, so Update keeps casting until
		// the shot actually happens.
		cd = Cooldown;
		StartCoroutine(SetTarget(ball));
	}
	
	/// <summary>
	/// Checks once per frame until the spawned object has an EnemyProjectile, then aims it once.
	/// </summary>
	IEnumerator SetTarget(GameObject proyectile)
	{
		EnemyProjectile epScr = null;
		while(epScr == null){
			if(proyectile!=null && proyectile.GetComponent<EnemyProjectile>())
			{
				epScr = proyectile.GetComponent<EnemyProjectile>();
				// If the last linecast found nothing, the projectile gets no target.
				if(hit.collider != null )
					epScr.Target(hit.collider.gameObject.transform.position.x);
			}
			yield return null;
		}
		
	}

    public void SetIdleState()
    {
        gameObject.GetComponent<Animator>().SetInteger("state", 0);
        movescr.allowMovement();
    }

    public void allowShoot()
    {
        canShoot = true;
    }

    public void disallowShoot()
    {
        canShoot = false;
    }

	public float getCooldown()
	{
		return Cooldown;
	}

	public void increaseCooldown(float time)
	{
		Cooldown += time;
	}

	public void decreaseCooldown(float time)
	{
		Cooldown -= time;
	}

	public void fractionateCooldown(float value){
		Cooldown /= value;
	}

	public void setCooldown(float time)
	{
		Cooldown = time;
	}
    
}
