/*
 * Initializes the Facebook SDK on Awake, or reports app activation if it is already initialized;
 * after a successful init it activates the app and removes itself, and logs when init fails.
 */
using UnityEngine;

public class FBInit : MonoBehaviour {

	void Awake () {
		if (!FB.IsInitialized)
			FB.Init (InitCallback);
		else
			FB.ActivateApp ();
	}

	private void InitCallback(){
		if (FB.IsInitialized) {
			FB.ActivateApp();			
			Destroy(this);
		} else {
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}

}
