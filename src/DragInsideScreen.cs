/*
 * Pans this object sideways with the mouse or touch, keeping it where the camera's view stays
 * inside the sprite_limit bounds. A press records start points, holding moves the object by the
 * world-space drag, and release starts a glide driven by the Mouse X axis that Update eases
 * toward. Other scripts can feed input through ImportDrag and ImportMouseUp, or move the object at
 * a set speed with SetFixedMove, which blocks its own input until UnSetFixedMove.
 */
using UnityEngine;

public class DragInsideScreen : MonoBehaviour 
{
	public float sensitivity = 1.0f;

	public SpriteRenderer sprite_limit;
	public float offset_limit;

	public bool inverse;

	private Vector3 hit_position = Vector3.zero;
	private Vector3 current_position = Vector3.zero;
	private Vector3 last_position = Vector3.zero;
	private Vector3 dragPos;

	private float cameraWidth, mouseX;
	private bool lerp;
	private float limit;
	private bool drag;
	private float z_init;

	private bool fixedMove;
	private Vector3 fixedPosition;
	
    void Start()
	{
		cameraWidth = Camera.main.orthographicSize * Screen.width/Screen.height;
		// limit is half the sprite's width plus offset_limit/sensitivity. With a 20-unit sprite,
		// no offset and a camera half-width of 5, the object stays within 5 units of the camera's
		// x.
		limit = Mathf.Abs(sprite_limit.bounds.max.x - sprite_limit.bounds.min.x)/2 + offset_limit/sensitivity;

		z_init = transform.position.z;
    }

    void Update()
    {
		if (!fixedMove)
		{
			if (Input.GetMouseButtonDown(0))
	        {
	        	hit_position = Input.mousePosition;
	            last_position = transform.position;
	        }
	        
			if (Input.GetMouseButton(0))
			{
				drag = true;
				current_position = Input.mousePosition;
				LeftMouseDrag ();
			}

			if (Input.GetMouseButtonUp(0))
			{
				OnMouseUp();
			}
		}
	
		if (lerp && !drag) 
		{
			// Past the limit, the glide target is replaced by a point 0.3/sensitivity back toward
			// the camera, which pulls the object inside.
			if (Mathf.Abs(transform.position.x - Camera.main.transform.position.x) + cameraWidth >= limit)
			{
				if(transform.position.x - Camera.main.transform.position.x > 0)
				{
					dragPos = transform.position + new Vector3( -0.3f/sensitivity, 0.0f, 0.0f);
				}
				else
				{
					dragPos = transform.position + new Vector3( 0.3f/sensitivity, 0.0f, 0.0f);
				}
			}

			transform.position = Vector3.Lerp(transform.position, dragPos, Time.deltaTime / 0.5f * sensitivity);

			if (transform.position.x == dragPos.x)
			{
				lerp = false;
			}
		}
    }
	
	void OnMouseUp()
	{
		mouseX =	Input.GetAxis("Mouse X");
		
		dragPos = transform.position + new Vector3(mouseX/sensitivity, 0.0f, 0.0f);

		lerp = true;
		drag = false;
	}

	public void ImportDrag()
	{
		if (Input.GetMouseButtonDown(0))
        {
        	hit_position = Input.mousePosition;
            last_position = transform.position;
        }
        
		if (Input.GetMouseButton(0))
		{
			drag = true;
			current_position = Input.mousePosition;
			LeftMouseDrag ();
		}
	}

	public void ImportMouseUp()
	{
		OnMouseUp();
	}

	void LeftMouseDrag()
	{
		Vector3 newPos;

		newPos = Camera.main.ScreenToWorldPoint(current_position) - Camera.main.ScreenToWorldPoint(hit_position);

		if (inverse)
		{
			newPos.x = -newPos.x;
		}

		newPos.y = newPos.z = 0;

		// The move is relative to the position at press time and is divided by sensitivity. A
		// position that would break the limit is skipped, leaving the object at its last allowed
		// spot.
		Vector3 pos = last_position + newPos/sensitivity;

		if (Mathf.Abs(pos.x - Camera.main.transform.position.x) + cameraWidth <= limit )
        transform.position = pos;
	}

	public void SetFixedMove(float speed)
	{
		lerp = false;
		fixedMove = true;
		// Each call moves one step of speed*deltaTime/sensitivity, so callers repeat it every
		// frame; inverse flips the direction.
		fixedPosition = transform.position + new Vector3((inverse ? -speed : speed)*Time.deltaTime, 0.0f, 0.0f)/sensitivity;

		if (Mathf.Abs (fixedPosition.x - Camera.main.transform.position.x) + cameraWidth < limit)
		{
			transform.position = fixedPosition;
		}
	}

	public void UnSetFixedMove()
	{
		fixedMove = false;
	}
}
