/*
 * Stops this unit and sets its animator state to 0 while it touches a same-tagged object to its
 * left, checked on trigger enter and stay. Movement is allowed again when any 2D trigger contact
 * ends, whatever its tag.
 */
using UnityEngine;

public class TanquetaWait : MonoBehaviour {
	public EnemyMove movscr;
	
	void OnTriggerEnter2D(Collider2D col){
		Collide (col);
	}

	void OnTriggerStay2D(Collider2D col){
		Collide (col);
	}

	void OnTriggerExit2D(Collider2D col){
		print("No longer in contact with " + col.transform.name);
		movscr.allowMovement ();
	}
	
	void Collide(Collider2D col){
		if(col.gameObject.tag.Equals(this.gameObject.tag)){
			if(this.gameObject.transform.position.x > col.gameObject.transform.position.x){
				movscr.stopMovement();
				gameObject.GetComponent<Animator>().SetInteger("state", 0);
			}
		}
	}

	/// <summary>
	/// This callback takes a 3D Collision, so it runs only for 3D physics contacts.
	/// </summary>
	void OnCollisionExit(Collision collisionInfo) {
		print("No longer in contact with " + collisionInfo.transform.name);
		movscr.allowMovement ();
	}
}
