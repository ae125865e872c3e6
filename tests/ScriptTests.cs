// The rules of single scripts, on objects that each test builds and plays with the stand-in's loop.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	/// <summary>
	/// Builds a GameObject with the given name and passes it to Player.Asset before a script
	/// receives it as one of its prefab fields.
	/// </summary>
	static GameObject Prefab(string nombre)
	{
		GameObject prefab = new GameObject(nombre);
		Player.Asset(prefab);
		return prefab;
	}

	// The chosen prefab was spawned once, at a height in the band of its offset.
	static void Comprobar(GameObject aleatorio1, string esperado, float minimo, float maximo, bool entero)
	{
		Assert.Equal(esperado, aleatorio1.name);
		float altura = GameObject.Find(esperado).transform.position.y;
		Assert.InRange(altura, minimo, maximo);
		// When entero is set the height must also be a whole number, so 3.0 passes and 3.5 fails;
		// otherwise only the band from minimo to maximo is checked.
		Assert.True(!entero || altura == Math.Round(altura));
	}

	[Fact]
	public void los_anclajes_sacan_cada_objeto_en_su_banda_y_a_su_altura()
	{
		var vistos = new HashSet<string>();
		// Two hundred seeds make it likely that every band of each random draw is reached, which
		// the final count of seen names then checks.
		for (int semilla = 0; semilla < 200; semilla++)
		{
			anclaje fondo = null;
			anclajesuperior superficie = null;
			anclaje_cectables peces = null;
			// Seeding Unity's generator before Start makes every pass of the loop repeatable.
			UnityEngine.Random.InitState(semilla);
			Player.Start(("anclajes", () =>
			{
				fondo = new GameObject("fondo").AddComponent<anclaje>();
				fondo.yomismo = fondo.gameObject;
				fondo.columna = Prefab("columna");
				fondo.anfora = Prefab("anfora");
				fondo.ancla = Prefab("ancla");
				superficie = new GameObject("superficie").AddComponent<anclajesuperior>();
				superficie.yomismo = superficie.gameObject;
				superficie.barco = Prefab("barco");
				superficie.red = Prefab("red");
				superficie.anzuelo = Prefab("anzuelo");
				peces = new GameObject("peces").AddComponent<anclaje_cectables>();
				peces.yomismo = peces.gameObject;
				peces.pezes1 = Prefab("pez1");
				peces.pezes2 = Prefab("pez2");
				peces.pezes3 = Prefab("pez3");
				peces.pezes4 = Prefab("pez4");
				peces.pezes5 = Prefab("pez5");
				peces.pezes6 = Prefab("pez6");
			}));
			Player.Frame();
			// Except also removes duplicate names, so a length of three means three distinct
			// spawned names besides the three holders, one from each anchor.
			string[] sacados = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Select(objeto => objeto.name).Except(new[] { "fondo", "superficie", "peces" }).ToArray();
			Assert.Equal(3, sacados.Length);
			vistos.UnionWith(sacados);
			int n = fondo.numero;
			Assert.InRange(n, 1, 15);
			// Floor bands: numero 1 to 5 gives columna, 6 to 10 gives anfora, and 11 to 15 gives
			// ancla, the only floor object held to whole heights.
			if (n <= 5)
			{
				Comprobar(fondo.aleatorio1, "columna", 2f, 6.3f, false);
			}
			else if (n <= 10)
			{
				Comprobar(fondo.aleatorio1, "anfora", 1f, 4.5f, false);
			}
			else
			{
				Comprobar(fondo.aleatorio1, "ancla", -2f, 2f, true);
			}
			n = superficie.numero;
			Assert.InRange(n, 1, 15);
			// Surface bands follow the same split, so numero 7 picks red and expects a whole
			// height between -4 and -3.
			Comprobar(superficie.aleatorio1, n <= 5 ? "barco" : n <= 10 ? "red" : "anzuelo", n <= 5 ? -3f : n <= 10 ? -4f : -5f, n <= 10 ? -3f : -4f, true);
			n = peces.numero;
			Assert.InRange(n, 1, 31);
			// Fish draws run from 1 to 31 in bands of 5, 5, 6, 5, 6 and 4 numbers, for pez2, pez1,
			// pez4, pez5, pez6 and pez3 in that order.
			Comprobar(peces.aleatorio1, n <= 5 ? "pez2" : n <= 10 ? "pez1" : n <= 16 ? "pez4" : n <= 21 ? "pez5" : n <= 27 ? "pez6" : "pez3", -2f, 0f, true);
		}
		// Twelve names are 3 floor, 3 surface and 6 fish prefabs, so each was spawned at least
		// once across the seeds.
		Assert.Equal(12, vistos.Count);
	}

	[Fact]
	public void lo_que_sale_dura_al_menos_20_segundos()
	{
		manager.nivel = 25;
		GameObject objeto = null;
		Player.Start(("destructor", () =>
		{
			objeto = new GameObject("objeto");
			objeto.AddComponent<destructor>().yomismo = objeto;
		}));
		// The object must survive 19.9 seconds and be gone after 20.1, which brackets its lifetime
		// at 20 seconds.
		JuegoTests.Jugar(19.9f);
		Assert.True(JuegoTests.EnEscena(objeto));
		JuegoTests.Jugar(0.2f);
		Assert.False(JuegoTests.EnEscena(objeto));
	}

	/// <summary>
	/// The expected position names the table entry used: widths 1281 and 2000 land on the 1536
	/// fields, while 320, 400, 600 and 2001 fall back to the base value 1.
	/// </summary>
	[Theory]
	[InlineData(320, 22, 1f)]
	[InlineData(400, 22, 1f)]
	[InlineData(480, 28, 480f)]
	[InlineData(600, 18, 1f)]
	[InlineData(800, 45, 800f)]
	[InlineData(854, 45, 854f)]
	[InlineData(1024, 55, 1024f)]
	[InlineData(1280, 70, 1280f)]
	[InlineData(1281, 100, 1536f)]
	[InlineData(2000, 100, 1536f)]
	[InlineData(2001, 22, 1f)]
	[InlineData(2048, 150, 2048f)]
	public void la_letra_y_los_textos_siguen_las_tablas_del_ancho(int ancho, int letra, float sitio)
	{
		Screen.width = ancho;
		GameObject texto = null;
		Player.Start(("pantalla", () =>
		{
			texto = new GameObject("texto");
			corrector_gameover gameover = texto.AddComponent<corrector_gameover>();
			gameover.Texto = texto.AddComponent<GUIText>();
			gameover.Ajustador = 5;
			corrector_posicion posicion = texto.AddComponent<corrector_posicion>();
			posicion.Texto = texto;
			// Every table field is set to its own width so the resulting position shows which
			// entry was picked.
			posicion.XAxis = posicion.YAxis = 1f;
			posicion.XAxis480 = posicion.YAxis480 = 480f;
			posicion.XAxis800 = posicion.YAxis800 = 800f;
			posicion.XAxis854 = posicion.YAxis854 = 854f;
			posicion.XAxis1024 = posicion.YAxis1024 = 1024f;
			posicion.XAxis1280 = posicion.YAxis1280 = 1280f;
			posicion.XAxis1536 = posicion.YAxis1536 = 1536f;
			posicion.XAxis2048 = posicion.YAxis2048 = 2048f;
		}));
		Player.Frame();
		Assert.Equal(letra, ((GUIText)texto.GetComponent(typeof(GUIText))).fontSize);
		Assert.Equal((sitio, sitio), (texto.transform.position.x, texto.transform.position.y));
	}

	[Fact]
	public void el_personaje_anda_de_frente_salta_y_cae_al_suelo()
	{
		movimiento_personaje personaje = null;
		Player.Start(("personaje", () =>
		{
			GameObject objeto = new GameObject("personaje");
			// Turned 90 degrees about Y, local +X points to world -Z, so full Horizontal input
			// should move only along -Z at 10 units per second.
			objeto.transform.Rotate(0f, 90f, 0f);
			objeto.AddComponent<CharacterController>();
			personaje = objeto.AddComponent<movimiento_personaje>();
		}));
		Input.SetAxis("Horizontal", 1f);
		Player.Frame();
		Input.SetAxis("Horizontal", 0f);
		Vector3 sitio = personaje.transform.position;
		Assert.Equal(0, sitio.x, 4);
		Assert.Equal(-10f * Time.deltaTime, sitio.z, 4);
		Input.PressButton("Jump");
		// After 0.2 seconds of jumping the character is above ground with gTime running; 3 more
		// seconds bring both back to zero once it lands.
		JuegoTests.Jugar(0.2f);
		Assert.True(personaje.transform.position.y > 0f);
		Assert.True(personaje.gTime > 0f);
		JuegoTests.Jugar(3f);
		Assert.Equal((0f, 0f), (personaje.transform.position.y, personaje.gTime));
	}
}
