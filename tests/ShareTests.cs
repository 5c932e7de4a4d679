using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Sharing a score on Facebook, and the screenshot it uploads.
public class ShareTests : GameTest
{
	/// <summary>
	/// Set by WinMenu inside the scene builder, so it is only valid after WinMenu has run.
	/// </summary>
	FBShareScore share;

	/// <summary>
	/// Returns the new GameObject, not the component, so callers that need the component call
	/// GetComponent on the result.
	/// </summary>
	static GameObject Ui<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.AddComponent<T>();
		return go;
	}

	void WinMenu(int language)
	{
		// 1 selects Spanish; any other value selects English.
		Host.Language = language == 1 ? SystemLanguage.Spanish : SystemLanguage.English;
		PrepareLevel(7);
		LevelScene level = null;
		Host.Scene(() => level = LevelScene.Build(3));
		Camera.main.gameObject.AddComponent<CustomScreenshot>();
		// An average enemy lifetime that gives 1840 points.
		level.logic.addEnemyLifeTime(level.logic.getTotalEnemies() * 15000f / 1840.5f);
		Host.Scene(() =>
		{
			GameObject button = Scenes.Button("Share", new Vector3(0, -3, -12), 1, 1);
			share = button.AddComponent<FBShareScore>();
			share.winMenuScr = ((GameObject)Object.Instantiate(level.logic.winMenuPrefab)).GetComponent<Stars>();
			share.stars = new[] { new GameObject("star1"), new GameObject("star2") };
			share.shareObjs = new[] { new GameObject("shareButton") };
			share.shareMessage = new GameObject("ShareMessage");
			share.messageBox = new GameObject("MessageBox");
			share.okMessage = new GameObject("Ok");
			share.loading = new GameObject("Loading");
			// These start hidden so the tests can see the share flow switch them on and off.
			foreach (GameObject go in new[] { share.shareMessage, share.messageBox, share.okMessage, share.loading }) go.SetActive(false);
			share.messageToShare = Ui<InputField>("Message").GetComponent<InputField>();
			share.avatar = Ui<Image>("Avatar");
			share.avatarContainer = Ui<RectTransform>("AvatarContainer");
			share.profileName = Ui<Text>("Name");
			share.previewScreenshot = Ui<Image>("Preview").GetComponent<Image>();
			share.avatarSize = 64;
		});
	}

	[Fact]
	public void AShareLogsInUploadsTheScreenshotWithTheScoreMessage()
	{
		FB.UserFirstName = "Ana"; FB.UserLastName = "Paz";
		WinMenu(0);
		Host.Step();
		// A press that moves half a unit before release is not a tap, so it must not start the
		// login.
		Host.Press(new Vector3(0, -3, 0)); Host.Step();
		Host.MoveTo(new Vector3(0.5f, -3, 0)); Host.Release(); Host.Step();
		Assert.False(FB.IsLoggedIn);
		Host.Tap(new Vector3(0, -3, 0));
		Host.Run(0.5f);
		Assert.True(FB.IsLoggedIn);
		Assert.Equal("Look at my score in Level 7! 1840 points!", share.messageToShare.text);
		Assert.Equal("Ana Paz", share.profileName.GetComponent<Text>().text);
		Assert.True(share.messageBox.activeSelf);
		Assert.False(share.shareObjs[0].activeSelf);

		// The first upload fails: the message box hides at once, comes back on the next frame, and
		// nothing is posted. The second upload then succeeds.
		FB.NextError = "network down";
		share.UploadScreenshot();
		Assert.False(share.messageBox.activeSelf);
		Host.Step();
		Assert.True(share.messageBox.activeSelf);
		Assert.Empty(FB.Photos);
		share.UploadScreenshot();
		Host.Step();
		var photo = Assert.Single(FB.Photos);
		Assert.Equal("Look at my score in Level 7! 1840 points!", photo.Value);
		Assert.EndsWith(".png", shareFile());
		Assert.True(share.okMessage.activeSelf);
		Assert.True(share.shareObjs[0].activeSelf);
	}

	string shareFile() { return share.screenshot.filename; }

	[Fact]
	public void TheScreenshotIsTheCentredSquareOfTheScreenAsPngAndNothingIsWritten()
	{
		CustomScreenshot shot = null;
		Host.Scene(() => shot = Scenes.MainCamera().AddComponent<CustomScreenshot>());
		shot.MakeScreenshot();
		// The capture lands on a later frame, so the bytes are still null right after the call.
		Assert.Null(shot.bytes);
		Host.Step();
		Texture2D png = new Texture2D(1, 1);
		Assert.True(png.LoadImage(shot.bytes));
		// A 1080 × 1080 square: the centred square of the screen.
		Assert.Equal(1080, png.width);
		Assert.Equal(1080, png.height);
		Assert.Matches(@"/screenshots/screen_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png$", shot.filename);
		// A file name is produced, but no screenshots folder is created under the data path.
		Assert.False(System.IO.Directory.Exists(System.IO.Path.Combine(Host.DataPath, "screenshots")));
	}
}
