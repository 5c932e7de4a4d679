using UnityEngine;

/// <summary>
/// Shows the level number with a translated word, fading it after 6 s. With animate off, Awake sets
/// the text at once and disables the component, so the text never fades or self-destroys.
/// </summary>
public class LevelNumberText : MonoBehaviour {
	
    public TextMesh text;
    public string[] languages;
    private float time = 6;
    public bool animate = true;
    void Awake()
    {
        if (!animate)
        {
            Start();
            this.enabled = false;
        }
    }
    void Start()
    {
        text.text = "Level " + GameControl.control.getCurrentLevel();
		// A language index past the array keeps the English fallback.
		if( GameControl.control.language < languages.Length ){
        	text.text = languages[GameControl.control.language] + " " + GameControl.control.getCurrentLevel();
		}
    }
	// Update is called once per frame
	void Update () {
        if (time < Time.timeSinceLevelLoad)
        {
            if (text.color.a > 0.0f)
            {
                text.color = new Color(1.0f, 1.0f, 1.0f, text.color.a - Time.deltaTime);
            }
        }
		
		if(text.color.a<=0.0f)
			Destroy(gameObject);
	}
}
