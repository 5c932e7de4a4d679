/*
 * Holds tutorial dialog as eleven pages of five lines each. Start fills the pages from the English
 * set or the Spanish set according to GameControl.control.language, and any value other than 1
 * gives English. Page numbers match between the two sets, so a page index picks the same step in
 * either language.
 */
using UnityEngine;

public class CapitanTutorialDialog : MonoBehaviour 
{
	/// <summary>
	/// Only the outer array is created here; each of the eleven slots stays null until SetEnglish
	/// or SetSpanish assigns its page.
	/// </summary>
	public string[][] dialog = new string[11][];

	void Start () 
	{
		switch(GameControl.control.language)
		{
			case 0:
			{
				SetEnglish();
				break;
			}
			case 1:
			{
				SetSpanish();
				break;
			}
			default:
			{
				SetEnglish();
				break;
			}
		}
	}

	void SetEnglish()
	{
		// Pages with fewer than five lines are padded with string.Empty, so every page has exactly
		// five entries.
		dialog[0] = new string[]
		{
			"Hi! I'll teach",
			"you step by step the",
			"basic functions.",
			string.Empty,
			string.Empty
		};
		
		// Pages 1 through 9 each prompt one tutorial action, such as dragging the highlighted
		// button to an 'X' mark.
		dialog[1] = new string[]
		{
			"Touch and drag the",
			"highlighted button to",
			"one of the 'X' marks on",
			"the bottom. This is how",
			"you call your heroes."
		};

		dialog[2] = new string[]
		{
			"Well done! Now",
			"she must produce food",
			"which you have to",
			"collect to call more",
			"heroes. Try it!"
		};

		dialog[3] = new string[]
		{
			"Cool! You can also",
			"withdraw your heroes",
			"by selecting them and",
			"then touch the retreat",
			"button. Let's see!"
		};

		dialog[4] = new string[]
		{
			"Withdrawing",
			"heroes returns you half",
			" of the food that they",
			"eat per their %",
			"energy. Call again!"
		};

		dialog[5] = new string[]
		{
			"Collect", 
			"all food produced,", 
			"delay collecting food", 
			"will damage it.", 
			string.Empty
		};

		dialog[6] = new string[]
		{
			"OK! Now", 
			"let's call Rocks Fist!", 
			"Drag it to one of", 
			"the remaining",
			"'X'."
		};

		dialog[7] = new string[]
		{
			"We have already", 
			"our defense. Look!", 
			"Repressors are coming!", 
			"Touch the defense",
			"mode button!"
		};

		dialog[8] = new string[]
		{
			"Quick! Let's place", 
			"objects to block the", 
			"passage! Drag the", 
			"object to one 'X'",
			"mark on bottom!"
		};

		dialog[9] = new string[]
		{
			"Excellent! You are", 
			"almost done! You can", 
			"see the people or objects",
			"energy by touching",
			"them. Test it!"
		};

		dialog[10] = new string[]
		{
			"Congratulations!", 
			"You have completed the", 
			"tutorial! Keep standing!",
			string.Empty,
			string.Empty
		};
	}

	/// <summary>
	/// Mirrors SetEnglish page for page; changing a page in one language means changing the same
	/// index in the other to keep the steps aligned.
	/// </summary>
	void SetSpanish()
	{
		dialog[0] = new string[]
		{
			"Hola! Vengo a",
			"enseñarte paso a paso",
			"las funciones básicas.",
			string.Empty,
			string.Empty
		};
		
		dialog[1] = new string[]
		{
			"Toca y arrastra",
			"el botón resaltado a la",
			"izquierda hasta una de",
			"las 'X' de abajo. Así",
			"llamarás a tus héroes."
		};
		
		dialog[2] = new string[]
		{
			"Bien hecho! Ahora",
			"ella producirá alimento",
			"el cual debes tocar para",
			"agarrar y llamar a más",
			"héroes. Inténtalo!"
		};
		
		dialog[3] = new string[]
		{
			"Genial! También",
			"puedes retirar a tus",
			"héroes seleccionándolos",
			"y luego tocas el botón",
			"de retirada. Veamos!"
		};
		
		dialog[4] = new string[]
		{
			"Retirar héroes te",
			"devuelve la mitad de los",
			"alimentos que consume",
			"por su % de energía.",
			"Llamemos de nuevo!"
		};
		
		// Line breaks differ between the languages: this page uses all five lines, while the
		// English page ends with an empty one.
		dialog[5] = new string[]
		{
			"Agarra todo el", 
			"alimento producido,", 
			"si duras mucho tiempo", 
			"sin tomarlo se",
			"descompondrá."
		};
		
		dialog[6] = new string[]
		{
			"Ok!", 
			"Ahora llamemos a", 
			"Puño Rocas! Arrástralo", 
			"hasta una de las 'X'",
			"restantes."
		};
		
		dialog[7] = new string[]
		{
			"Ya tenemos como", 
			"defendernos. Mira! se", 
			"acercan a reprimirnos!", 
			"Toca el botón de",
			"cambio a defensa!"
		};
		
		dialog[8] = new string[]
		{
			"Rápido! Coloquemos", 
			"objetos para bloquear", 
			"el paso! Arrastra el", 
			"objeto hasta una de",
			"las 'X' de abajo."
		};
		
		dialog[9] = new string[]
		{
			"Excelente! Ya estás", 
			"por terminar! Puedes", 
			"ver la energía de las",
			"personas u objetos",
			"tocándolos. Pruébalo!"
		};
		
		dialog[10] = new string[]
		{
			"Felicidades! Has", 
			"completado el tutorial!", 
			"Sigue en pie!",
			string.Empty,
			string.Empty
		};
	}
}
