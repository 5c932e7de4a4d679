using UnityEngine;


public class FitImageToScreen : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once five seconds have passed in this scene, it loads build index 1.
		if (Time.timeSinceLevelLoad > 5)	//Load Menu
			Application.LoadLevel (1);
	}
}
