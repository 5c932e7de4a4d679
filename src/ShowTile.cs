/*
 * Shows a tile by enabling its sprite and moving it to z -19.5, and hides it by disabling the
 * sprite and returning to the z it had at Start. For tiles marked not_for_object, the ForObject
 * variants turn the collider off instead of showing, and back on when hiding.
 */
using UnityEngine;

public class ShowTile : MonoBehaviour 
{
	
	private float z_init;
    public bool not_for_object;
	void Start () {
		z_init = transform.position.z;
	}

	public void Show()
	{
		gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		transform.position = new Vector3 (
			transform.position.x,
			transform.position.y,
            -19.5f);
	}

    public void ShowForObject()
    {
        if (not_for_object)
        {
            collider2D.enabled = false;
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            transform.position = new Vector3(
                transform.position.x,
                transform.position.y,
                -19.5f);
        }
    }

	public void Hide()
	{
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		transform.position = new Vector3 (
			transform.position.x,
			transform.position.y,
			z_init);
	}

    public void HideForObject()
    {
        if (not_for_object) 
        { 
            collider2D.enabled = true;
        }
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        transform.position = new Vector3(
            transform.position.x,
            transform.position.y,
            z_init);
    }
}
