/*
 * Sets a TextMesh to its English or its Spanish string. It uses the language saved in GameControl
 * when GameControl exists, and the device language otherwise.
 */
using UnityEngine;


public class Language : MonoBehaviour 
{
    public TextMesh mesh;
    public string english;
    public string espanol;
    bool gcInitialized = false;

    void Awake()
    {
        // Awake records whether GameControl.control is already set, and Start uses that record to
        // choose the language source.
        if (GameControl.control != null)
        {
            gcInitialized = true;
        }
        else
        {
            gcInitialized = false;
        }
    }

    void Start () 
    {
        if (gcInitialized)
        {
            setLanguage(GameControl.control.language);
        }
        else
        {
            setLanguage(getSystemLanguage());
        }
    }

    int getSystemLanguage()
    {
        // Maps the device language name to 0 for English or 1 for Spanish, and every other
        // language falls back to 0.
        switch (Application.systemLanguage.ToString())
        {
            case "English":
                return 0;
            case "Spanish":
                return 1;
            default:
                return 0;   //Default English
        }
    }

    void setLanguage(int language)
    {
        // Any code other than 0 or 1 also shows the English string.
        switch (language)
        {
            case 0:     //English
                mesh.text = english;
                break;
            case 1:     //Spanish
                mesh.text = espanol;
                break;
            default:    //English
                mesh.text = english;
                break;
        }
    }
}
