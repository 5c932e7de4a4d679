using UnityEngine;

/// <summary>
/// Walks a unit right to its assigned x with animator state 0. When an Enemy enters its trigger, it
/// stops in place. On arrival it snaps exactly to position and enables its collider and either
/// Shoot or IncomeIncrease. It then sets state 1 and removes itself, so arrival runs once.
/// </summary>
public class GuarimberoMovement : MonoBehaviour {
    public float MovementSpeed;
    public float position;
	private Collider2D enemy; 
    public bool move = true;
	
	// Update is called once per frame
	void Update () {
		// A destroyed enemy compares equal to null in Unity, so walking resumes once the stored
		// enemy is gone.
		if(enemy == null)
        {
            if (gameObject.transform.position.x < position)
            {
                gameObject.transform.rotation = Quaternion.identity;
                gameObject.GetComponent<Animator>().SetInteger("state", 0);
                transform.Translate (Vector3.right * MovementSpeed * Time.deltaTime);
                move = true;
            }
            else
            {
                // Snapping removes the overshoot left by the last frame's translation.
                Vector3 v = gameObject.transform.position;
                v.x = position;
                gameObject.transform.position = v;
                gameObject.collider2D.enabled = true;
                // Only one is enabled; Shoot wins when both exist.
                if (gameObject.GetComponent<Shoot>() != null)
                {
                    gameObject.GetComponent<Shoot>().enabled = true;
                    gameObject.GetComponent<Shoot>().allowShoot();
                }
                else if(gameObject.GetComponent<IncomeIncrease>()!=null){
					gameObject.GetComponent<IncomeIncrease>().enabled = true;
					gameObject.GetComponent<IncomeIncrease>().allowProduction();
                
                }
                gameObject.GetComponent<Animator>().SetInteger("state", 1);
                Destroy(this);
            }
        }
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.transform.tag == "Enemy")
		{
            enemy = col;
            move = false;
        }
    }
}
