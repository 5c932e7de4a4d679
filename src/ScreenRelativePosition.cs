/*
 * Places the object on an edge or corner of the main camera's orthographic view, shifted by
 * xOffset and yOffset and following the camera's position. Awake computes the position once; with
 * update set it is recomputed every frame, otherwise the component disables itself. notYet lets
 * the position be computed without being applied.
 */
using UnityEngine;

public class ScreenRelativePosition : MonoBehaviour {

	public enum ScreenEdge { LEFT, LEFT_ONLY, RIGHT,RIGHT_ONLY, TOP,BOTTOM, TOP_RIGHT, BOTTOM_RIGHT, TOP_LEFT, BOTTOM_LEFT };

	public ScreenEdge screenEdge;
	public float yOffset;
	public float xOffset;
	public bool notYet;
	public bool update;

	private Camera camera;
	// The height placed in the scene, which the _ONLY edges keep.
	private float y;
	
	
	void Awake()
	{
		camera = Camera.main;
		y = transform.position.y;
		// camera must be assigned before this call, since UpdatePosition reads it.
		UpdatePosition();

		// With update off, disabling stops Update, so the object keeps the position set here.
		if (!this.update)
		{
			this.enabled = false;
		}

	}
	void Update()
	{
		if(update)
		{
			UpdatePosition ();
		}
		else
		{
			// Reached only if update is cleared while the component is enabled; it then removes
			// itself.
			Destroy(this);
		}
	}
	public void UpdatePosition()
	{
		Vector3 pos = transform.position;
		
		switch (screenEdge)
		{
		case ScreenEdge.RIGHT:
			// aspect times orthographicSize is half the view width: size 5 and aspect 1.6 give 8,
			// so with the camera at x 2 and xOffset -1 the object sits at x 9. Plain edges change
			// one axis and leave the other as it is.
			pos.x = camera.aspect * camera.orthographicSize + xOffset+camera.transform.position.x;
			break;

		case ScreenEdge.RIGHT_ONLY:
			pos.x = camera.aspect * camera.orthographicSize + xOffset+camera.transform.position.x;
			// The _ONLY cases add yOffset and the camera y to the height placed in the scene.
			pos.y = y + yOffset+camera.transform.position.y;
			break;


		case ScreenEdge.TOP:
			pos.y = camera.orthographicSize + yOffset+camera.transform.position.y;
			break;

		case ScreenEdge.LEFT:
			pos.x = -camera.aspect * camera.orthographicSize + xOffset+camera.transform.position.x;
			break;

		case ScreenEdge.LEFT_ONLY:
			pos.x = -camera.aspect * camera.orthographicSize + xOffset+camera.transform.position.x;
			pos.y = y + yOffset+camera.transform.position.y;
			break;


		case ScreenEdge.BOTTOM:
			pos.y = -camera.orthographicSize + yOffset+camera.transform.position.y;
			break;

		case ScreenEdge.TOP_RIGHT:
			pos.y = camera.orthographicSize + yOffset+camera.transform.position.y;
			pos.x = camera.aspect * camera.orthographicSize + xOffset+camera.transform.position.x;
			break;

		case ScreenEdge.BOTTOM_RIGHT:
			pos.y = -camera.orthographicSize + yOffset+camera.transform.position.y;
			pos.x = camera.aspect * camera.orthographicSize + xOffset+camera.transform.position.x;
			break;

		case ScreenEdge.TOP_LEFT:
			pos.y = camera.orthographicSize + yOffset+camera.transform.position.y;
			pos.x = -camera.aspect * camera.orthographicSize + xOffset+camera.transform.position.x;
			break;

		case ScreenEdge.BOTTOM_LEFT:
			pos.y = -camera.orthographicSize  + yOffset+camera.transform.position.y;
			pos.x = -camera.aspect * camera.orthographicSize  + xOffset+camera.transform.position.x;
			break;
		}
		if(!notYet)
		{
			transform.position = pos;
		}
	}
	/// <summary>
	/// Returns the top-left corner plus the offsets, whatever screenEdge is set to.
	/// </summary>
	public Vector2 TopLeftPosition()
	{
		Vector2 pos;
		pos.y =  camera.orthographicSize  + yOffset+camera.transform.position.y;
		pos.x = -camera.aspect * camera.orthographicSize  + xOffset+camera.transform.position.x;
		return pos;
	}

}
