/*
 * Stops this enemy and sets its animator state to 0 while it touches an "Enemy_Tanqueta(Clone)"
 * trigger lying to its left. The check runs on both enter and stay, so the stop is reapplied every
 * physics step.
 */
using UnityEngine;

public class TanquetaMovement : MonoBehaviour {
	public EnemyMove movscr;

	void OnTriggerEnter2D(Collider2D col){
		Collide (col);
	}

	void OnTriggerStay2D(Collider2D col){
		Collide (col);
	}

	void Collide(Collider2D col){
		if(col.gameObject.name.Equals("Enemy_Tanqueta(Clone)")){
			if(this.gameObject.transform.position.x > col.gameObject.transform.position.x){
				movscr.stopMovement();
				gameObject.GetComponent<Animator>().SetInteger("state", 0);
			}
		}
	}
}
