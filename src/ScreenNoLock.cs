using UnityEngine;

public class ScreenNoLock : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps the screen on while this object's scene is running.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
