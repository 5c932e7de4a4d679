/*
 * On release, and only once the presentation has been seen, removes each object's Animator and
 * places it at pos by index.
 */
using UnityEngine;

public class PassAnimations:MonoBehaviour
{
	public GameObject[] go;
	public Vector3[] pos;
	private void OnMouseUp()
	{
		if(GameControl.control.presentation_seen)
		{
			for(int i=0;i<go.Length;i++)
			{
				Destroy(go[i].GetComponent<Animator>());
				go[i].transform.position=pos[i];
			}
			// Removing the collider stops later clicks.
			Destroy(gameObject.collider2D);
		}
	}
}
