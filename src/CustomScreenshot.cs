/*
 * Captures a centred square of the screen, with sides equal to the screen height, as PNG bytes. It
 * sets filename to a timestamped path under the data folder; nothing here writes the file.
 */
using UnityEngine;
using System.Collections;

public class CustomScreenshot : MonoBehaviour {
	public byte[] bytes;
	public string filename;
	
	private static string ScreenshotName() {
		return string.Format("{0}/screenshots/screen_{1}.png",
		                     Application.dataPath,
		                     System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}
	
	public void MakeScreenshot()
	{
		StartCoroutine (TakeScreenshot ());
	}
	
	IEnumerator TakeScreenshot()
	{
		// Reading pixels needs the frame fully rendered, so the coroutine waits for end of frame.
		yield return new WaitForEndOfFrame ();
		// E.g. at 1920x1080: minWidth 420 and maxWidth 1500 give a 1080x1080 square.
		int minWidth = (Screen.width - Screen.height) / 2;
		int maxWidth = (Screen.width + Screen.height) / 2;
		
		int minHeight = 0;
		int maxHeight = Screen.height;
		
		Texture2D screenshotTexture = new Texture2D (maxWidth - minWidth, maxHeight - minHeight, TextureFormat.RGB24, false);
		screenshotTexture.ReadPixels (new Rect (minWidth, minHeight, maxWidth - minWidth, maxHeight - minHeight), 0, 0);
		bytes = screenshotTexture.EncodeToPNG();
		Destroy (screenshotTexture);
		filename = ScreenshotName ();
	}

}
