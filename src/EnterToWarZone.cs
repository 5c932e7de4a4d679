/*
 * Waits until the object is left of x = 7. It then enables its box collider and any EnemyShoot,
 * and removes itself so this runs once.
 */
using UnityEngine;

public class EnterToWarZone : MonoBehaviour {

	void Update () {
		if(transform.position.x<7)
		{
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
            if (gameObject.GetComponent<EnemyShoot>() != null)
            {
                gameObject.GetComponent<EnemyShoot>().enabled = true;
            }
			Destroy(this);
		}
	}
}
