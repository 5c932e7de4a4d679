/*
 * Opens the bridge animation when a PassTheBridge unit that is passing enters the trigger, and
 * closes it once that unit stops passing. Update only polls the remembered unit, while CloseBridge
 * scans every Guarimbero-tagged object and keeps the bridge open if any unit bound to it is still
 * passing or retiring.
 */
using UnityEngine;

public class Bridge : MonoBehaviour {
	
	public Animator animator;
	GameObject people;
	
	void Update() {
		if (people != null) {
			if(people.GetComponent<PassTheBridge>()!=null){
				if (!people.transform.GetComponent<PassTheBridge>().passing) {
					CloseBridge();
				}
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.transform.GetComponent<PassTheBridge>() != null) {
			if (col.transform.GetComponent<PassTheBridge>().passing) {
				people = col.gameObject;
				animator.SetBool("open",true);
				// Re-enables Update, which CloseBridge switches off, so the remembered unit's
				// passing flag is polled again.
				enabled = true;
			}
			else {
				CloseBridge();
			}
		}
	}
	
	public void CloseBridge() {
		GameObject[] Gs = GameObject.FindGameObjectsWithTag("Guarimbero");
		bool occupied=false;
		for(int i=0;i<Gs.Length;i++)
		{
			PassTheBridge g= Gs[i].GetComponent<PassTheBridge>();
			// The bridge stays open while any unit bound to it is still passing or retiring.
			if((g!=null && g.bridge==gameObject && g.passing)||(g!=null && g.bridge==gameObject && g.retiring))
			{occupied=true;break;}
		}
		if(!occupied) 
		animator.SetBool("open",false);
		// The remembered unit and Update are cleared even when the bridge stays open for other
		// units.
		people=null;
		enabled = false;
	}
}
