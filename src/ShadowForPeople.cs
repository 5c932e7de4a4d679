/*
 * Keeps this shadow at its starting x offset from shadow_position_father. Its y follows only the
 * parent's vertical movement since Start, measured from the world y recorded then.
 */
using UnityEngine;

public class ShadowForPeople : MonoBehaviour {

	public GameObject shadow_position_father;
	private float initparentY;
	private Vector2 initPos;
	private Vector3 pos = Vector3.zero;


	void Start () {
		pos = gameObject.transform.position;
		initPos.x =  (pos.x - gameObject.transform.parent.position.x);
		initPos.y = pos.y ;
		initparentY = gameObject.transform.parent.position.y;


	}
	

	void Update () {
		pos.x = shadow_position_father.transform.position.x + initPos.x ;
		pos.y = initPos.y + (gameObject.transform.parent.position.y - initparentY);
		gameObject.transform.position = pos;
	}
}
