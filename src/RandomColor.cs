using UnityEngine;

/// <summary>
/// Gives the sprite a random dark tint on every enable except the first, so the first showing keeps
/// the colour set in the scene.
/// </summary>
public class RandomColor : MonoBehaviour {
	public SpriteRenderer sprite;
	private int i = 0;

	private void OnEnable () {
		if (i++ != 0) {
			int randomSelect = Random.Range (0, 3);
			switch (randomSelect) {
			case 0:
				// One channel is always zero and the others stay below 0.3, fully opaque.
				sprite.color = new Vector4 (0f, Random.Range (0f, 0.3f), Random.Range (0f, 0.3f), 1f);
				break;
			case 1:
				sprite.color = new Vector4 (Random.Range (0f, 0.3f), 0f, Random.Range (0f, 0.3f), 1f);
				break;
			case 2:
				sprite.color = new Vector4 (Random.Range (0f, 0.3f), Random.Range (0f, 0.3f), 0f, 1f);
				break;
			}
		}
	}
}
