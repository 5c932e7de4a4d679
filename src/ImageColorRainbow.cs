/*
 * Every half second a coroutine picks a random opaque colour, and each frame the image eases
 * toward it at a rate of twice deltaTime. Each enable starts the coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ImageColorRainbow : MonoBehaviour {
    public Image image;
    private Color newColor;

    IEnumerator RainbowColor()
    {
        while (true)
        {
            newColor = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f));
            yield return new WaitForSeconds(0.5f);
        }
    }

	// Update is called once per frame
	void Update () {
        image.color = Color.Lerp(image.color, newColor, Time.deltaTime * 2);
	}
    void OnEnable()
    {
        StartCoroutine(RainbowColor());
    }
}
