using UnityEngine;

/* ------------
 * Quotes.cs
 *
 * Displays a random quote found in a NotePad file.
 * 
 * ------------
 */

public class Quotes : MonoBehaviour 
{
    /// <summary>
    /// The quote fills mesh1, then mesh2, mesh3 and mesh4 in that order.
    /// </summary>
    public TextMesh mesh1;
    public TextMesh mesh2;
    public TextMesh mesh3;
    public TextMesh mesh4;
    public TextMesh autor;

    public TextAsset quotes_english;
    public TextAsset quotes_spanish;
    private TextAsset txtdoc;
    // The layout set in the scene, kept so that each tapped quote starts from it again.
    private Vector3 pos1Start, pos2Start, pos3Start;
    private int fontSizeStart;

    void Awake()
    {
        pos1Start = mesh1.transform.position;
        pos2Start = mesh2.transform.position;
        pos3Start = mesh3.transform.position;
        fontSizeStart = mesh1.fontSize;
    }

    //Check if the object has a trigger colaider. If not, one will be added upon start.

    void Start()
	{
        SetLanguage();
        // A tap calls Start again, so the collider is added only when missing. Without a collider
        // OnMouseDown never fires.
        if(gameObject.GetComponent<BoxCollider2D>() == null)
        {
            gameObject.AddComponent<BoxCollider2D>();
            gameObject.GetComponent<BoxCollider2D>().isTrigger = true;  
        }
         
        //Load the the text file that contains the quotes
        //Split the file into seperate segments when ever there is a new line
        string[] txtLines = txtdoc.text.Split('\n');

        //Get a random quote by getting a random number and choose that line
        int ran = Random.Range(0, txtLines.Length);
        // Each line is "quote|author". Without '|' the author is cleared, and text after a second
        // '|' is ignored.
        string[] cit = txtLines[ran].Split('|');
        if (cit.Length == 1)
        {
            autor.text = string.Empty;
            
        }
        else
        {
            autor.text = cit[1];
        }


        //Split the quote into seperate words
        string[] words = cit[0].Split(' ');

		// The length counts the whole line, including the author and separator, so long
		// attributions shrink the font too.
		int stringsLength = txtLines[ran].Length;

		string cita4=string.Empty;
		string cita3=string.Empty;
        string cita2=string.Empty;
		string cita1=string.Empty;

		bool linea2=false, linea3=false;

		// l is the per-line width: a word joins a line only while length + word + 1 < l. Example:
		// a 30-character line and a 4-character word gives 35 < 35, false, so the word moves on.
		// Quotes of 120 characters or fewer keep 35 and the scene's font size.
		int l = 35;
		mesh1.fontSize = fontSizeStart; mesh4.fontSize = fontSizeStart; mesh3.fontSize = fontSizeStart; mesh2.fontSize = fontSizeStart;

		if(stringsLength >205){
			l= 52;
            mesh1.fontSize = 20; mesh4.fontSize = 20; mesh3.fontSize =20; mesh2.fontSize = 20;
		}else if(stringsLength >200){
			l= 52;
			mesh1.fontSize = 20; mesh4.fontSize = 20; mesh3.fontSize =20; mesh2.fontSize = 20;	
		}else if(stringsLength >195){
			l= 48;
			mesh1.fontSize = 21; mesh4.fontSize = 21; mesh3.fontSize =21; mesh2.fontSize = 21;
        }else if (stringsLength > 190){
			l= 48;
			mesh1.fontSize = 21; mesh4.fontSize = 21; mesh3.fontSize =21; mesh2.fontSize = 21;
		}else if(stringsLength >185){
			l= 48;
			mesh1.fontSize = 21; mesh4.fontSize = 21; mesh3.fontSize =21; mesh2.fontSize = 21;
		}else if(stringsLength >180){
			l= 48;
			mesh1.fontSize = 22; mesh4.fontSize = 22; mesh3.fontSize =22; mesh2.fontSize = 22;
		}else if(stringsLength >175){
            l = 44;
			mesh1.fontSize = 22; mesh4.fontSize = 22; mesh3.fontSize =22; mesh2.fontSize = 22;
		}else if(stringsLength >170){
            l = 44;
			mesh1.fontSize = 22; mesh4.fontSize = 22; mesh3.fontSize =22; mesh2.fontSize = 22;
		}else if(stringsLength >165){
            l = 44;
			mesh1.fontSize = 23; mesh4.fontSize = 23; mesh3.fontSize =23; mesh2.fontSize = 23;
		}else if(stringsLength >160){
            l = 44;
			mesh1.fontSize = 23; mesh4.fontSize = 23; mesh3.fontSize =23; mesh2.fontSize = 23;
		}else if(stringsLength >155){
            l = 40;
			mesh1.fontSize = 23; mesh4.fontSize = 23; mesh3.fontSize =23; mesh2.fontSize = 23;
		}else if(stringsLength >150){
            l = 40;
			mesh1.fontSize = 24; mesh4.fontSize = 24; mesh3.fontSize =24; mesh2.fontSize = 24;
		}else if(stringsLength >145){
            l = 40;
			mesh1.fontSize = 24; mesh4.fontSize = 24; mesh3.fontSize =24; mesh2.fontSize = 24;
		}else if(stringsLength >140){
            l = 40;
			mesh1.fontSize = 25; mesh4.fontSize = 25; mesh3.fontSize =25; mesh2.fontSize = 25;
		}else if(stringsLength >135){
            l = 36;
			mesh1.fontSize = 25; mesh4.fontSize = 25; mesh3.fontSize =25; mesh2.fontSize = 25;
		}else if(stringsLength >130){
            l = 36;
			mesh1.fontSize = 26; mesh4.fontSize = 26; mesh3.fontSize =26; mesh2.fontSize = 26;
		}else if(stringsLength >125){
            l = 36;
			mesh1.fontSize = 26; mesh4.fontSize = 26; mesh3.fontSize =26; mesh2.fontSize = 26;
		}else if(stringsLength >120){
            l = 36;
			mesh1.fontSize = 26; mesh4.fontSize = 26; mesh3.fontSize =26; mesh2.fontSize = 26;
		}


		for (int i=0; i<words.Length; i++) 
		{
            // Once a later line has started, linea2 and linea3 stop earlier lines from taking
            // short words, which keeps the word order.
            if (!linea2 && cita1.Length + words[i].Length+1 < l)
			{
				if (string.IsNullOrEmpty(cita1))
				{
					cita1 = words[i];
				}
				else
				{
					cita1 = cita1 + " " + words[i];
				}
				
			}
            else if (!linea3 && cita2.Length + words[i].Length + 1 < l)
			{
			    linea2=true;
				if (string.IsNullOrEmpty(cita2))
				{
					cita2 = words[i];
				}
				else
				{
				    cita2 = cita2 + " " + words[i];
				}
			}
            else if ((cita3.Length + words[i].Length + 1 < l))
			{
			    linea3 = true;
				if (string.IsNullOrEmpty(cita3))
				{
					cita3 = words[i];
				}
				else
				{
				    cita3 = cita3 + " " + words[i];
				}
			}
			else
			{
				// The last line takes every remaining word whatever its length. The shared i also
				// ends the outer loop.
				for (; i < words.Length; i++)
				{
					if (string.IsNullOrEmpty(cita4))
					{
					    cita4 = words[i];
					}
					else
					{
					    cita4 = cita4 + " " + words[i];
					}
				}
			}   
		}

		//Vertically center the used lines
		Vector3 pos1 = pos1Start;
		Vector3 pos2 = pos2Start;
		Vector3 pos3 = pos3Start;

        // The closing quote marks go on the last used line. With four lines the positions are the
        // scene's.
        if(!string.IsNullOrEmpty(cita4))
		{
            cita4 = cita4 + "''";
		}
        else if (!string.IsNullOrEmpty(cita3))
		{
            cita3 = cita3 + "''";
			// These are absolute world y values that centre the used lines.
			pos1.y = 0.8f;
			pos2.y = 0.2f;
			pos3.y = -0.4f;
			
		}else if (!string.IsNullOrEmpty(cita2)){
            cita2 = cita2 + "''";
			pos1.y = 0.6f;
			pos2.y = -0.1f;
		}
		else
		{
            cita1 = cita1 + "''";
			pos1.y = 0.36f;
		}

		mesh1.transform.position = pos1;
		mesh2.transform.position = pos2;
		mesh3.transform.position = pos3;

		//Assign the random quote into the text mesh
        mesh1.text = "''" + cita1;
        mesh2.text = cita2;
        mesh3.text = cita3;
        mesh4.text = cita4;
    }

	//Change Quote when mouse button or object is touched
    void OnMouseDown()
    {
        // A tap re-runs the whole setup with a fresh random pick, which may be the same line.
        Start();
    }

    private void SetLanguage()
    {
        // 0 selects English, 1 Spanish, and any other value falls back to English.
        switch (GameControl.control.language)
        {
            case 0: 
                txtdoc = quotes_english;
                break;
            case 1: 
                txtdoc = quotes_spanish;
                break;
            default: txtdoc = quotes_english;
                break;
        }
        
    }
}
