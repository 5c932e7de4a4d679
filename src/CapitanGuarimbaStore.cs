using UnityEngine;

public class CapitanGuarimbaStore : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
		this.GetComponent<Animator>().SetInteger("state", 2);
	}
}
