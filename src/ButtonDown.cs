/*
 * Gives a sprite button press feedback: mouse down plays a sound, pauses an active Animator and
 * eases the scale toward 75% of the original. Mouse up restores scale and animator. The component
 * disables itself on release, so Update only runs while the button is held.
 */
using UnityEngine;

public class ButtonDown : MonoBehaviour {
    private Vector3 initSize, downSize;
    private bool getDown;
    public AudioSource audioSrc;
    private bool anim;

    void Start(){
        initSize = gameObject.transform.localScale;
        downSize = initSize;
        downSize.x *= 0.75f;
        downSize.y *= 0.75f;
    }

    void Update(){
        if (getDown) {
            // The factor deltaTime/0.05 reaches 1 for a 50 ms frame, so the shrink finishes within
            // a few frames.
            gameObject.transform.localScale = Vector3.Lerp (gameObject.transform.localScale, downSize, Time.deltaTime/0.05f);
        }
    }

    void OnMouseDown(){
        if (audio || audioSrc) {
            if (audio)
                audio.Play ();
            else
                audioSrc.Play ();
        }
        getDown = true;
        this.enabled = true;
        // The Animator is turned off during the press so it cannot overwrite the scale, and anim
        // remembers to turn it back on.
        if (gameObject.GetComponent<Animator> () && gameObject.GetComponent<Animator> ().enabled) {
            gameObject.GetComponent<Animator> ().enabled = false;
            anim = true;
        }
    }

    void OnMouseUp(){
        gameObject.transform.localScale = initSize;
        getDown = false;
        this.enabled = false;
        if (anim) {
            gameObject.GetComponent<Animator> ().enabled = true;
        }
    }
}
