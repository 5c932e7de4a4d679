/*
 * Sets the text's alpha from its x scale. A click activates the actors, plays a sound and destroys
 * this object.
 */
using UnityEngine;

public class ContinueTxt:MonoBehaviour
{
	public GameObject actors;
	public TextMesh txt;
	private Color color;
	public AudioSource audioSrc;
	
	private void Start ()
	{
		color=Color.white;
	}
	
	private void Update ()
	{
		// Alpha is the scale cubed minus one. A scale of 1 gives alpha 0.
		color.a=-1f+Mathf.Pow(txt.transform.localScale.x,3f);
		txt.color=color;
	}

	private void OnMouseDown ()
	{
		actors.SetActive(true);
		audioSrc.Play();
		Destroy(gameObject);
	}
}
