/*
 * Sets the font size of a GUIText once, from the screen width read at startup, using a fixed table
 * of sizes reduced by an adjustment value. Awake captures Screen.width and Start picks the size
 * from it, so the width stored in the field always replaces any value set in the inspector.
 */
using UnityEngine;


[System.Serializable]
public class corrector_gameover : MonoBehaviour
{
	public GUIText Texto;
	public int AnchoPantalla;
	public int Ajustador;
	
	public virtual void Awake()
	{
		AnchoPantalla = Screen.width;
	}
	
	public virtual void Start()
	{
		if(AnchoPantalla == 400)
		{
			Texto.guiText.fontSize = 27 - Ajustador;
		}
		else if(AnchoPantalla == 480)
		{
			Texto.guiText.fontSize = 33 - Ajustador;
		}
		else if(AnchoPantalla == 600)
		{
			Texto.guiText.fontSize = 23 - Ajustador;
		}
		else if(AnchoPantalla == 800)
		{
			Texto.guiText.fontSize = 50 - Ajustador;
		}
		else if(AnchoPantalla == 854)
		{
			Texto.guiText.fontSize = 50 - Ajustador;
		}
		else if(AnchoPantalla == 1024)
		{
			Texto.guiText.fontSize = 60 - Ajustador;
		}
		else if(AnchoPantalla == 1280)
		{
			// From 1280 pixels up, the adjustment is taken off twice: with Ajustador 5, a 1280
			// screen gives 80 - 5 - 5 = 70. Widths 2001 to 2047, and any width not listed, fall
			// through to the final branch and get 27 - Ajustador.
			Texto.guiText.fontSize = 80 - Ajustador - Ajustador;
		}
		else if(AnchoPantalla >= 1281 && AnchoPantalla <= 2000)
		{
			Texto.guiText.fontSize = 110 - Ajustador - Ajustador;
		}
		else if(AnchoPantalla >= 2048)
		{
			Texto.guiText.fontSize = 160 - Ajustador - Ajustador;
		}
		else
		{
			Texto.guiText.fontSize = 27 - Ajustador;
		}
	}
	
	
	public virtual void Main()
	{
	}
}
