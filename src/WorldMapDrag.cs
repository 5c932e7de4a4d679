using UnityEngine;

/// <summary>
/// Fields:
/// map: The background texture
/// menu1: The fence that connects to the map
/// menu2: The main menu, held by the fence
/// 
/// Script class for making work the drag of the world map
/// </summary>
public class WorldMapDrag : MonoBehaviour {

	public GameObject map;
	public Vector3 CameraPos;
	float cameraWidth;
	float map_width;
	
	float MouseX;
	bool lerp;
	float limit;
	
	public ShowHideMenu menu1;
	public ShowHideMenu menu2;
	public bool drag;
	
	Vector3 hit_position = Vector3.zero;
	Vector3 current_position = Vector3.zero;
	Vector3 camera_position = Vector3.zero;
	
	// Use this for initialization
	void Start () {
		// Half the visible width in world units, which is the orthographic size times the aspect
		// ratio.
		cameraWidth = Camera.main.orthographicSize * Screen.width / Screen.height;
		
		limit = map.GetComponent<SpriteRenderer>().bounds.max.x;
		
		lerp = false;
	}
	
	// Update is called once per frame
	void Update () {
		//left mouse button held
		if(Input.GetMouseButtonDown(0))
		{
			hit_position = Input.mousePosition;
			camera_position = Camera.main.transform.position;
		}
		if(Input.GetMouseButton(0))
		{
			drag = true;
			current_position = Input.mousePosition;
			LeftMouseDrag();
		}
		// Glides after a release, or whenever the view touches the map edge.
		if (lerp || Mathf.Abs(Camera.main.transform.position.x) + cameraWidth >= limit) {
			if (!drag) {
				// Within 0.3 of the edge, the target moves one unit back toward the centre.
				if (Mathf.Abs(Camera.main.transform.position.x) + cameraWidth >= limit - .3f) {
					if (Camera.main.transform.position.x > 0) {
						CameraPos = Camera.main.transform.position + new Vector3(-1, 0, 0);
					}
					else {
						CameraPos = Camera.main.transform.position + new Vector3(1, 0, 0);
					}
				}
				// An open menu freezes the camera at its current position.
				if (menu1.show || menu2.show) {
					CameraPos = Camera.main.transform.position;
				}
				// Lerp with a factor of deltaTime / 0.5 eases toward the target, covering about 2%
				// per frame at 100 fps.
				Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, CameraPos, Time.deltaTime/.5f);
				// Exact equality may take many frames, so lerp can stay true for a long time.
				if (Camera.main.transform.position.x == CameraPos.x) {
					lerp = false;
				}
			}
		}
	}
	
	
	//Change the camera pos vector according to the last mouse point held
	//Calls the smooth movement function
	void OnMouseUp() {
		// The last horizontal mouse delta gives the drag momentum, so the camera glides opposite
		// to it.
		MouseX=Input.GetAxis("Mouse X");
		CameraPos = Camera.main.transform.position + new Vector3(-MouseX, 0, 0);
		lerp = true;
		drag = false;
	}
	
	
	/// <summary>
	/// Lets another object relay drag input when this collider does not receive it.
	/// </summary>
	public void ImportDrag() {
		//left mouse button held
		if(Input.GetMouseButtonDown(0))
		{
			hit_position = Input.mousePosition;
			camera_position = Camera.main.transform.position;
		}
		if(Input.GetMouseButton(0))
		{
			drag = true;
			current_position = Input.mousePosition;
			LeftMouseDrag();
		}
	}
	
	public void ImportMouseUp() {
		OnMouseUp();
	}
	
	/// <summary>
	/// Lefts the mouse drag.
	/// Changes the camera pos according to the mouse
	/// </summary>
	private void LeftMouseDrag()
	{
		// The world-space drag distance is inverted so the map follows the finger, and only x is
		// kept.
		Vector3 offset = Camera.main.ScreenToWorldPoint(current_position) - Camera.main.ScreenToWorldPoint(hit_position);
		offset *= -1;
		offset.y = 0;
		offset.z = 0;
	
		Vector3 result = camera_position + offset;
		// A drag that would show area past the map edge, or happens while a menu is open, is
		// ignored.
		if (Mathf.Abs(result.x) + cameraWidth <= limit && !menu1.show && !menu2.show) {
			Camera.main.transform.position = result;
		}
	}
}
