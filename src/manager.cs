/*
 * Holds the run's shared static state (score, level, scroll speed and dead flag) that other
 * scripts read, and advances it with a one-second tick. Every 30 ticks the level rises by one.
 * Every tick the speed becomes 0.0167 more negative, so after 60 seconds it is about -6.0. On
 * death it shows the death menu, hides the button, stops scrolling and saves the score when it is
 * at least the stored one.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class manager : UnityEngine.MonoBehaviour
{
	[NonSerialized()]
	public static int puntos;

	[NonSerialized()]
	public static int nivel;

	/// <summary>
	/// The chibato fields copy the statics each frame so that they show in the Inspector.
	/// </summary>
	public int chibato_puntos;

	public float chibato_Velocidad;

	[NonSerialized()]
	public static float Velocidad;

	[NonSerialized()]
	public static bool muerto;

	public bool chibato_muerto;

	public int tiempo;

	public int tiempo2;

	public bool TickReady;

	public UnityEngine.GameObject barco;

	public UnityEngine.GameObject menu_muerto;

	public UnityEngine.GameObject ancla;

	public UnityEngine.GameObject columna;

	public UnityEngine.GameObject red;

	public UnityEngine.GameObject monedas;

	public UnityEngine.GameObject pezes1;

	public UnityEngine.GameObject boton;

	public virtual void Start()
	{
		puntos = 0;
		nivel = 1;
		muerto = false;
		tiempo = 0;
		tiempo2 = 0;
		Velocidad = -5f;
		TickReady = true;
	}
	
	public virtual void Update()
	{
		if (tiempo == 30)
		{
			nivel++;
			tiempo = 0;
		}
		if (tiempo2 == 1)
		{
			tiempo2 = 0;
			Velocidad -= 0.0167f;
		}
		if (TickReady)
		{
			TickReady = false;
			StartCoroutine(tick());
		}
		chibato_puntos = puntos;
		chibato_Velocidad = Velocidad;
		chibato_muerto = muerto;
		if (muerto)
		{
			menu_muerto.SetActive(true);
			boton.SetActive(false);
			Velocidad = 0f;
			if (UnityEngine.PlayerPrefs.GetInt("puntos") <= puntos)
			{
				UnityEngine.PlayerPrefs.SetInt("puntos", puntos);
			}
		}
	}
	
	public virtual IEnumerator tick()
	{
		// Once muerto is set, TickReady stays false and ticking stops for good.
		if (!muerto)
		{
			yield return new UnityEngine.WaitForSeconds(1f);
			tiempo++;
			tiempo2++;
			TickReady = true;
		}
	}
}
