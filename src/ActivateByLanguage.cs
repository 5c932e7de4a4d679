/*
 * Shows either the English or the Spanish GameObject, using the game's saved language when
 * GameControl.control exists and the device language otherwise.
 */
using UnityEngine;

public class ActivateByLanguage : MonoBehaviour {

	private bool gcInitialized;
	public GameObject englishGameobject, spanishGameobject;

	// Use this for initialization
	void Awake()
	{
		if(GameControl.control != null)
		{
			this.gcInitialized = true;
		}
		else
		{
			this.gcInitialized = false;
		}
	}
	void Start () 
	{
		if(gcInitialized)
		{
			 this.setLanguage(GameControl.control.language);
		}
		else
		{
			//Auto configure with the system language
			this.setLanguage(this.getSystemLanguage());
		}
	}

	private int getSystemLanguage()
	{
		// Matches on the enum name; any language other than English or Spanish falls back to 0,
		// English.
		switch(Application.systemLanguage.ToString())
		{
			case "English":
				return 0;
			case "Spanish":
				return 1;
			default:
				return 0;
		}
	}

	private void setLanguage(int language)
	{
		// Any number other than 1 shows English.
		switch(language)
		{
			case 0:
			{
				this.englishGameobject.SetActive(true);
				this.spanishGameobject.SetActive(false);
				break;
			}
			case 1:
			{
				this.englishGameobject.SetActive(false);
				this.spanishGameobject.SetActive(true);
				break;
			}
			default:
			{
				this.englishGameobject.SetActive(true);
				this.spanishGameobject.SetActive(false);
				break;
			}
		}
	}
}
