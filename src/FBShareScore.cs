/*
 * Shares a score screenshot to Facebook. A short tap, or FBLogin, logs in if needed and asks again
 * after a failed login; then PrepareImage switches the layout to share mode, takes a screenshot,
 * loads the profile picture and name, waits for the screenshot, fills a message and preview, and
 * shows the message box once loading ends. UploadScreenshot posts image and text to me/photos, and
 * ShareDone reopens the box on error or restores the layout on success.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FBShareScore : MonoBehaviour {

	public enum GameMode { Campaign, Resistance };
	public GameMode mode;

	public GameObject[] shareObjs;
	public GameObject[] stars;
	public GameObject bestRecord;
	public Stars winMenuScr;
	public GameObject shareMessage;
	public GameObject messageBox;
	public InputField messageToShare;
	public GameObject okMessage;
	public CustomScreenshot screenshot;
	public GameObject avatar;
	public GameObject avatarContainer;
	public int avatarSize;
	public GameObject profileName;
	public Image previewScreenshot;
	public GameObject loading;

	Vector3 bestRecordPos;
	
	string message;
	string pictureURL;
	string screenshotID;

	Vector2 pos;

	public void FBLogin (){
		if ( FB.IsLoggedIn ) {
			DealWithFBLogin (true);
		} else {
			// Permissions go as one comma-separated string; AuthCallback receives the result.
			FB.Login ("user_about_me,publish_actions", AuthCallback);
		}
	}

	void AuthCallback (FBResult result) {
		if ( FB.IsLoggedIn ) {
			Debug.Log ("FB user logged in!");
			DealWithFBLogin (true);
		} else {
			Debug.Log ("FB user NOT logged in!");
			DealWithFBLogin (false);
		}
	}

	/// <summary>
	/// A failed login calls FBLogin again, which asks the user to log in anew.
	/// </summary>
	void DealWithFBLogin(bool isLoggedIn){
		if (isLoggedIn)
			StartCoroutine (PrepareImage ());
		else
			FBLogin ();
	}

	public void GetFBProfileData(){

		// Only the profile picture callback clears loading; PrepareImage waits on it before
		// showing the message box.
		loading.SetActive (true);

		FB.API(Util.GetPictureURL("me", avatarSize, avatarSize), Facebook.HttpMethod.GET, DealWithFBProfilePicture);
		FB.API("/me?fields=id,first_name,last_name", Facebook.HttpMethod.GET, DealWithFBUserName);
	}

	void DealWithFBProfilePicture (FBResult result){

		if (result.Error != null) {
			Debug.Log("Error while getting FB profile picture");
			// On error the same request is sent again.
			FB.API(Util.GetPictureURL("me", avatarSize, avatarSize), Facebook.HttpMethod.GET, DealWithFBProfilePicture);
		} else {
			Image img = avatar.GetComponent<Image>();
			// The sprite covers an avatarSize square from the bottom-left corner of the returned
			// texture.
			img.sprite = Sprite.Create(result.Texture,new Rect(0,0,avatarSize,avatarSize),new Vector2(0,0));

			loading.SetActive (false);
		}
	}

	void DealWithFBUserName (FBResult result){

		if (result.Error != null) {
			Debug.Log("Error while getting FB user name");
			FB.API("/me?fields=id,first_name,last_name", Facebook.HttpMethod.GET, DealWithFBUserName);
		} else {

			var dict = Util.DeserializeJSONProfile (result.Text);
			Text user_name_text = profileName.GetComponent<Text>();
			user_name_text.text = dict ["first_name"] + " " + dict ["last_name"];

			RectTransform avatarRect = avatarContainer.GetComponent<RectTransform> ();

			float offset_x = -15;

			Vector2 avatarPos = avatarRect.localPosition;

			// For example, a name 200 wide and an avatar 60 wide give x = -(260 / 2) - 15 = -145.
			avatarPos.x = -((user_name_text.preferredWidth+avatarRect.sizeDelta.x)/2) + offset_x;
			avatarRect.localPosition = avatarPos;
		}
	}

	public IEnumerator PrepareImage(){
		
		SetShareMode ();

		TakeScreenshot ();

		GetFBProfileData ();

		// TakeScreenshot cleared filename, so a non-empty filename means the capture has finished.
		while (screenshot.filename == string.Empty) {
			yield return new WaitForEndOfFrame ();
		}

		GameLogic gl = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();

		string filename;
		
		// A GameLogic component on the GameLogic object means campaign; otherwise the resistance
		// logic supplies the record.
		if (gl) { //in campaign

			string level = GameControl.control.getCurrentLevel ().ToString();
			string score = winMenuScr.getScore().ToString();

			// language 0 selects English; any other value selects Spanish.
			messageToShare.text = (GameControl.control.language == 0) ? "Look at my score in Level " + level + "! " + score + " points!"
						  : "Mira mi puntuación del Nivel " + level + "! " + score + " puntos!";

			filename = 
				string.Format ("guarimba_level{0}_score{1}.png", 
			               level, 
			               score);

		} else { //in resistance

			GamelogicResistance glRes = GameObject.Find ("GameLogic").GetComponent<GamelogicResistance> ();

			string score = glRes.getRecord().ToString();
			
			messageToShare.text = (GameControl.control.language == 0) ? "Can you beat my Resistance Record? " + score + " points!"
						: "¿Puedes superar mi record en Resistencia? " + score + " puntos!";
			
			filename = 
				string.Format ("guarimba_resistance_record{0}.png", 
			               score);
		}

		// LoadImage replaces the 1x1 size with the decoded image's dimensions.
		Texture2D tex = new Texture2D (1, 1, TextureFormat.RGB24, false);
		tex.LoadImage (screenshot.bytes);

		previewScreenshot.sprite = Sprite.Create (tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0,0));
		
		shareMessage.SetActive (true);

		// Waits for the profile picture callback to clear loading before showing the message box.
		while (loading.activeSelf) {
			yield return null;
		}

		messageBox.SetActive (true);
	}

	void TakeScreenshot(){
		screenshot = Camera.main.GetComponent<CustomScreenshot> ();
		screenshot.filename = string.Empty;
		screenshot.MakeScreenshot ();
	}

	void SetShareMode(){
		switch (mode) {
			case GameMode.Campaign:
				// Moves the first two stars down 0.15; UnSetShareMode moves them back up by the
				// same amount, so the two calls must stay paired.
				stars[0].transform.Translate(new Vector3(0, -0.15f, 0));
				stars[1].transform.Translate(new Vector3(0, -0.15f, 0));
				break;
			case GameMode.Resistance:
				// Saves the original position so UnSetShareMode can restore it.
				bestRecordPos = bestRecord.transform.position;
				Vector3 bestRecordNewPos = bestRecordPos;
				bestRecordNewPos.x = 3;
				bestRecordNewPos.y = 3.6f;
				bestRecord.transform.position = bestRecordNewPos;
				break;
		}

		// Each object is toggled rather than set, so this and UnSetShareMode must run in turn to
		// return them to their first state.
		for(int i = 0; i < shareObjs.Length; i++)
			shareObjs[i].SetActive(!shareObjs[i].activeSelf);
	}

	void UnSetShareMode(){
		switch (mode) {
			case GameMode.Campaign:
				stars[0].transform.Translate(new Vector3(0, 0.15f, 0));
				stars[1].transform.Translate(new Vector3(0, 0.15f, 0));
				break;
			case GameMode.Resistance:
				bestRecord.transform.position = bestRecordPos;
				break;
		}
		
		for(int i = 0; i < shareObjs.Length; i++)
			shareObjs[i].SetActive(!shareObjs[i].activeSelf);
	}

	public void UploadScreenshot(){

		WWWForm form;

		form = new WWWForm();
		// Uses the bytes and filename from the last screenshot, so PrepareImage must have run
		// first.
		form.AddBinaryData("image", screenshot.bytes, screenshot.filename);
		
		form.AddField("name", messageToShare.text);

		// The message text goes in the name field with the image; ShareDone handles the reply.
		FB.API ("me/photos", Facebook.HttpMethod.POST, ShareDone, form);

		loading.SetActive (true);
		
		messageBox.SetActive (false);
	}

	private void ShareDone(FBResult result){
		
		loading.SetActive(false);

		if (result.Error != null) {
			Debug.Log("Could not upload score to FB");
			
			// On failure the message box reopens for another try, and share mode stays set.
			messageBox.SetActive(true);
		} else {
			Debug.Log("Score shared successful");
			
			okMessage.SetActive(true);
			
			UnSetShareMode();
		}

	}

	void OnMouseDown(){
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	void OnMouseUp(){
		// Only a release within 0.4 world units of the press on both axes counts as a tap.
		if (Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 0.4f) {
			if (Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 0.4f) {
				if(FB.IsLoggedIn)
					StartCoroutine(PrepareImage());
				else
					FBLogin();
			}
		}
	}

}
