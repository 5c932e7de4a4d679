using UnityEngine;
using System.Collections;

/// <summary>
/// Shows damage feedback. ReallyHurts computes an intensity, tints every child sprite, tilts
/// Guarimbero units up to 20 degrees and Enemy units down to -20, and plays a clip whose volume
/// follows intensity. It then restarts PaintHurt, which eases colour and rotation back and ends
/// with CleanHurt. StopAllCoroutines runs first, so a new hit replaces the fade in progress.
/// </summary>
public class Hurt : MonoBehaviour {

	private SpriteRenderer[] sprites;
	private Color color_lerp;
	public bool full_hurt;
	public AudioSource audioSrc;
	public AudioClip[] audioClips;
	private int audioIndex;
	private float yield_time = 0.042f;

	// Use this for initialization
	void Start () {
		sprites = gameObject.GetComponentsInChildren<SpriteRenderer>();
	}

	// Devuelve poco a poco el color normal a los sprites
	IEnumerator PaintHurt(float fadeTime)
	{
		// The added 0.5 keeps the fade time above zero even at zero intensity.
		fadeTime += 0.5f;
		if (sprites != null)
		{
			// Each step covers 0.042/fadeTime of the remaining distance, e.g. intensity 1 gives 2.8%
			// every 0.042 s, until blue reaches 0.99.
			while (color_lerp.b < 0.99f)
			{
				color_lerp = Color.Lerp(color_lerp, Color.white, yield_time / fadeTime);
				PaintSprites(color_lerp);
				gameObject.transform.rotation = Quaternion.Lerp(gameObject.transform.rotation, Quaternion.identity, yield_time / fadeTime);
				yield return new WaitForSeconds(yield_time);
			}
		}
		else
		{
			// Sprites are null if a hit comes before Start, so they are fetched and the fade
			// restarted.
			sprites = gameObject.GetComponentsInChildren<SpriteRenderer>();
			StartCoroutine(PaintHurt(fadeTime));
			yield break;
		}
		CleanHurt();
	}

	public void ReallyHurts(float damage, float initHealth)
	{
		float intensity;
		if (full_hurt)
			intensity = 1;
		else
			intensity = Mathf.Min(damage / (initHealth * 0.04f), 1);

		// Intensity 1 gives (1, 0.1, 0), nearly red; 0.5 gives (1, 0.55, 0.5).
		color_lerp = new Vector4(1, 1 - 0.9f * intensity, 1 - intensity, 1);
		if (sprites != null)
		{
			PaintSprites(color_lerp);
			if (gameObject.tag == "Guarimbero")
			{
				// At z = 15 with intensity 1, 15 + 8 reaches 20, so it rotates only 5 and stops at
				// 20.
				float angle = transform.eulerAngles.z + 8 * intensity < 20 ? 8 * intensity : 20 - transform.eulerAngles.z;
				gameObject.transform.Rotate(new Vector3(0, 0, angle));
			}
			else if (gameObject.tag == "Enemy")
			{
				// An upright enemy reads 0, not 360, so the angle is taken as -180..180 first.
				float z = transform.eulerAngles.z > 180 ? transform.eulerAngles.z - 360 : transform.eulerAngles.z;
				// At z = -15 with intensity 1, -22 passes -20, so it rotates only -5.
				float angle = z - 7 * intensity > -20 ? -7 * intensity : -20 - z;
				gameObject.transform.Rotate(new Vector3(0, 0, angle));
			}
		}

		StopAllCoroutines();
		StartCoroutine(PaintHurt(intensity));

		if (audioSrc != null)
		{
			if (audioClips.Length > 1)
			{
				int next = audioIndex;
				// Redraws until it differs from the last clip; the length check above guarantees
				// another clip exists.
				while (next == audioIndex)
					next = Random.Range(0, audioClips.Length);
				audioSrc.clip = audioClips[next];
				audioIndex = next;
			}
			audioSrc.volume = intensity * 0.6f;
			audioSrc.Play();
		}
	}

	public void CleanHurt()
	{
		PaintSprites(Color.white);
		gameObject.transform.rotation = Quaternion.identity;
		color_lerp = Color.white;
	}

	private void PaintSprites(Color color)
	{
		for (int i = 0; i < sprites.Length; i++)
		{
			// Materials named Splash2 take the colour through their _TintColor property.
			if (sprites[i].material.name.Contains("Splash2"))
				sprites[i].material.SetColor("_TintColor", color);
			else
				sprites[i].material.color = color;
			sprites[i].color = color;
		}
	}
}
