/*
 * Runs the Soomla store's billing service in the background while this object exists.
 */
using UnityEngine;
using Soomla.Store;
public class InitGoogleIAB : MonoBehaviour {
	void Start () {
		SoomlaStore.StartIabServiceInBg ();
	}
	
	void OnDestroy(){
		SoomlaStore.StopIabServiceInBg ();
	}
}
