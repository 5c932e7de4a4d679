/*
 * Runs full-screen video ads on a repeating countdown unless the player owns the "no_ads" item, in
 * which case the component removes itself. Awake checks that balance and initializes the ad
 * service. If the store is not ready yet, the check waits in a coroutine. Start launches a loop
 * that counts GameControl.control.adsCd down once per second and shows a video once it drops below
 * zero. Showing a video resets that shared cooldown through GameControl.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements; 


public class AdsManager : MonoBehaviour 
{
	private bool TEST_MODE = false;
	
	string UNITY_ADS_GAME_ID = "YOUR_UNITY_ADS_GAME_ID";
	public bool show_video_on_load = false;
	/// <summary>
	/// Set when a video starts and cleared on a later tick once the cooldown is back at zero or
	/// above, so the loop does not start a second video.
	/// </summary>
	private bool showingVideo;

	void Awake () 
	{
		if(Soomla.Store.SoomlaStore.Initialized)
		{
			if(Soomla.Store.StoreInventory.GetItemBalance("no_ads") == 1)
			{
				Destroy (this);
			}
		}
		else
		{
			StartCoroutine(GetNoAdsBalance ());
		}
		
		if(Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			Advertisement.Initialize(UNITY_ADS_GAME_ID, TEST_MODE);
		}
		else
		{
			Debug.Log("Platform not supported");
		}
		
	}

	IEnumerator GetNoAdsBalance()
	{
		while(!Soomla.Store.SoomlaStore.Initialized )
		{
			yield return null;
		}
		if(Soomla.Store.StoreInventory.GetItemBalance("no_ads") == 1)
		{
			Destroy (this);
		}
	}
	
	void Start() 
	{
		Advertisement.debugLevel = Advertisement.DebugLevel.NONE;
		StartCoroutine (ShowVideoCooldown ());
		if(show_video_on_load){
			// Setting the countdown to 1 means two one-second decrements bring it to -1, so a
			// video plays shortly after the scene loads.
			GameControl.control.adsCd = 1.0f;
		}
	}

	IEnumerator ShowVideoCooldown(){
		while (true) {
			// The cooldown only counts down while no ad is showing, so adsCd works as a number of
			// seconds between ads.
			if (GameControl.control.adsCd < 0f && !Advertisement.isShowing && Advertisement.isReady ()) {
				if (!showingVideo)
					ShowVideo ();
			} else if (GameControl.control.adsCd >= 0f && !Advertisement.isShowing) {
				GameControl.control.adsCd--;
				showingVideo = false;
			}
			yield return new WaitForSeconds (1.0f);
		}
	}

	public void ShowVideoAd() {
		ShowVideo ();
	}

	public void ShowVideo(){
		if (!Advertisement.isShowing && Advertisement.isReady()) {
			Advertisement.Show();
			showingVideo = true;
			GameControl.control.ResetAdsCooldown ();
		}
	}

}
