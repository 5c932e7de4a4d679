using UnityEngine;


public class MessageAnimation : MonoBehaviour {
	public string message;
	public TextMesh mesh;
	public TextMesh shadowMesh;
	public Animator anim;
	
	public AudioSource audioSource;
	public AudioClip standardAlertClip;
	public AudioClip bossAlertClip;
	
	private Color color;
	private float alpha;
	
	/* Set message and color of the text to be shown */
	public void SetMessage(string msg, int msgType, Color text, Color shadow){
		mesh.text = msg;
		text.a = shadow.a = 0;
		mesh.color = color = text;
		shadowMesh.color = shadow;
		anim.SetInteger( "state", msgType );
		audioSource.clip = ( msgType == 0 ? standardAlertClip: bossAlertClip );
	}
	
	/* It's called from the animation, needed to control when it must be shown */
	public void StopMessage(){
		gameObject.SetActive(false);
	}

	public void Show(){
		alpha = 1;
		audioSource.Play();
	}

	public void Hide(){
		alpha = 0;
	}

	/// <summary>
	/// Alpha moves by deltaTime, so a full fade takes about one second.
	/// </summary>
	void Update () {
		if(alpha == 1 && mesh.color.a < 1){
			color.a += Time.deltaTime;
			mesh.color = color;
		}else if(alpha == 0 && mesh.color.a > 0){
			color.a -= Time.deltaTime;
			mesh.color = color;
		}
	}
	public void reset(){
		color.a = 0;
		mesh.color = color;
	}
}
