/*
 * Grays two sprites and two texts while the mouse is pressed on the object, and restores their
 * colors when it is released.
 */
using UnityEngine;

public class MainBannerButton:MonoBehaviour
{
	public SpriteRenderer sprite1;
	public SpriteRenderer sprite2;
	public TextMesh text1;
	public TextMesh text2;
	private Color color1;
	private Color color2;
	private Color txtcolor1;
	private Color txtcolor2;
	public Color gray;

	private void Start()
	{
		// The colors are saved only once, at Start. Any color changed elsewhere after that is
		// overwritten on each release.
		color1=sprite1.color;
		color2=sprite2.color;

		txtcolor1=text1.color;
		txtcolor2=text2.color;
	}

	private void OnMouseDown ()
	{
		sprite1.color=gray;
		sprite2.color=gray;

		text1.color=gray;
		text2.color=gray;
	}

	private void OnMouseUp ()
	{
		sprite1.color=color1;
		sprite2.color=color2;

		text1.color=txtcolor1;
		text2.color=txtcolor2;
	}
}
