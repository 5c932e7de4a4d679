/*
 * Lowers the main camera's Sound2DUtils volume to min_volume while this object exists, and raises
 * it again when this object is destroyed.
 */
using UnityEngine;

public class BackgroundSoundControl : MonoBehaviour 
{
	public float min_volume;

	private Sound2DUtils soundUtils;

	void Start()
	{
		soundUtils = Camera.main.gameObject.GetComponent<Sound2DUtils>();
		soundUtils.DownSetVolume(min_volume);
	}

	void OnDestroy()
	{
		if(soundUtils)
		{
			soundUtils.UpSetVolume();
		}
	}
}
