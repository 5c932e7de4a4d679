using UnityEngine;

/// <summary>
/// Slides the button group by easing toward a target. Hide aims 2.5 units left of the current x,
/// and Show aims at ScreenRelativePosition's top-left point. z is forced to posz, and sliding stops
/// on an exact x match or when the group leaves view.
/// </summary>
public class HideButtonsGroup : MonoBehaviour {
    private bool move;
    private Vector3 pos;
	// Use this for initialization
	void Start () {
        move = false;
	}
	
	// Update is called once per frame
	void Update () {
        if(move){
            pos.z = posz;
            // Each frame covers deltaTime/0.1 of the gap, about 16.7% at 60 fps.
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,pos, Time.deltaTime / 0.1f);
            if (gameObject.transform.position.x == pos.x)
                move = false;
        }
	}

    public void Hide()
    {
        pos = new Vector3(gameObject.transform.position.x - 2.5f, this.transform.position.y);
        move = true;
    }

    public void Show()
    {
        pos = (Vector3)gameObject.GetComponent<ScreenRelativePosition>().TopLeftPosition();
        move = true;
    }

    void OnBecameInvisible()
    {
        move = false;
    }

    public float posz = -9;
}
