using UnityEngine;

/// <summary>
/// Sets the animator's alive flag false once the tracked Health reaches zero. Reset turns it back
/// on and whitens the sprite. While health stays at or below zero, Update sets the flag false again
/// every frame.
/// </summary>
public class HouseAnimation : MonoBehaviour {
    public Health hscr;
    public Animator animator;
    // Update is called once per frame
    public bool alive = true;
	void Update () {
        if (hscr.getHealth() <= 0)
        {
            animator.SetBool("alive",false);
            alive = false;
        }
	}

    public void Reset()
    {
        alive = true;
        animator.SetBool("alive", true);
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;
    }
}
