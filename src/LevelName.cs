using UnityEngine;

/// <summary>
/// Shows the current level's name in the current language with a shadow copy. It eases toward a
/// height 0.6 of the orthographic size below centre. After 6 seconds of level time both texts fade
/// by one alpha unit per second, and the object is destroyed at zero.
/// </summary>
public class LevelName : MonoBehaviour {

    private Vector3 pos;
    private TextMesh textmesh;
    public TextMesh shadow;
    private float time = 6;
	// Use this for initialization
	void Start () {
        pos = gameObject.transform.position;
        textmesh = gameObject.GetComponent<TextMesh>();
        textmesh.text = GameControl.control.levels[GameControl.control.getCurrentLevel()].name[GameControl.control.language];
        shadow.text = textmesh.text;
	}
	
	// Update is called once per frame
	void Update () {
        pos.y = -Camera.main.orthographicSize * 0.6f;
        // deltaTime / 6 * 3 is deltaTime / 2, about 0.8% of the gap per frame at 60 fps.
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos, Time.deltaTime / time*3);
        if (time < Time.timeSinceLevelLoad)
        {
            if (textmesh.color.a > 0.0f)
            {
                textmesh.color = new Color(1.0f, 1.0f, 1.0f, textmesh.color.a - Time.deltaTime);
                shadow.color = new Color(1.0f, 1.0f, 1.0f, shadow.color.a - Time.deltaTime);
            }
        }
		
		if(textmesh.color.a<=0.0f)
			Destroy(gameObject);
	}
}
