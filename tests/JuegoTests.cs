// The jobs of shared/JOBS.md, played through the example's levels by the stand-in's loop.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All engine state is static, which is why the assembly turns test parallelization off.
/// </summary>
public class JuegoTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts at the menu. It starts with
	/// no saved record, an 800 × 480 screen and Random seeded with 1, so the anchors choose the
	/// same way each run.
	/// </summary>
	public JuegoTests()
	{
		File.Delete("PlayerPrefs.txt");
		Screen.width = 800;
		Screen.height = 480;
		UnityEngine.Random.InitState(1);
		Player.Start(Juego.Niveles());
	}

	internal static void Jugar(float segundos)
	{
		// Runs round(segundos / 0.02) frames, for example 5 for 0.1 s. Unlike the example's wait,
		// it keeps going after a quit.
		for (int frame = (int)Math.Round(segundos / Time.deltaTime); frame > 0; frame--)
		{
			Player.Frame();
		}
	}

	static void Pulsar(string nombre)
	{
		// Only OnMouseDown is sent. Find returns null for a missing or inactive object, so the
		// call then throws.
		GameObject.Find(nombre).SendMessage("OnMouseDown");
	}

	static T Componente<T>(string nombre) where T : Component
	{
		return (T)GameObject.Find(nombre).GetComponent(typeof(T));
	}

	internal static bool EnEscena(GameObject objeto)
	{
		// Counts only active objects in the scene, so a destroyed, switched-off or asset object
		// reads as false.
		return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Contains(objeto);
	}

	// From the menu to the first frame of "mapa_".
	static void Mapa()
	{
		Pulsar("jugar");
		// The carga level holds for about 2 s. The extra frame after the load gives the new
		// objects' scripts their Awake and Start.
		while (Application.loadedLevelName != "mapa_")
		{
			Player.Frame();
		}
		Player.Frame();
	}

	// What the surface anchor spawned.
	static GameObject Sacado()
	{
		// aleatorio1 names the prefab the anchor chose. Its spawned copy keeps that name, and the
		// prefab itself is out of the scene, so Find returns the copy.
		return GameObject.Find(Componente<anclajesuperior>("anclajesuperior").aleatorio1.name);
	}

	// The shark takes the coin, then sinks onto the reef.
	static void Morir()
	{
		// Moving the coin onto the shark triggers the pickup on the next frame. With the net 0.81
		// m/s² fall, the shark's centre reaches y −4, where the reef starts to overlap it, after
		// about 3.1 s of the 4.
		GameObject.Find("moneda").transform.position = GameObject.Find("tiburon").transform.position;
		Jugar(4f);
	}

	[Fact]
	public void el_menu_arranca_y_sus_botones_cargan_y_salen()
	{
		// Set to 1 first so that the change to 0 can only come from the menu's script.
		QualitySettings.vSyncCount = 1;
		Assert.Equal("menu", Application.loadedLevelName);
		Player.Frame();
		Assert.Equal(0, QualitySettings.vSyncCount);
		Pulsar("jugar");
		Player.Frame();
		Assert.Equal("carga", Application.loadedLevelName);
		// A fresh start reloads the menu, since carga has no salir button.
		Player.Start(Juego.Niveles());
		Pulsar("salir");
		// Quit takes effect inside the message, with no frame needed.
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void la_carga_cubre_la_pantalla_y_lleva_al_mapa()
	{
		Screen.width = 1024;
		Screen.height = 600;
		Pulsar("jugar");
		// 0.1 s is 5 frames, enough for the inset to match the 1024 × 600 screen; 1.9 s in the
		// level is still carga, and 2.2 s is mapa_.
		Jugar(0.1f);
		Rect inset = Componente<GUITexture>("fondo").pixelInset;
		Assert.Equal((0f, 0f, 1024f, 600f), (inset.x, inset.y, inset.width, inset.height));
		Jugar(1.8f);
		Assert.Equal("carga", Application.loadedLevelName);
		Jugar(0.3f);
		Assert.Equal("mapa_", Application.loadedLevelName);
	}

	[Fact]
	public void el_reloj_baja_la_velocidad_cada_segundo_y_sube_el_nivel_cada_30()
	{
		Mapa();
		// Switching the shark off keeps it from sinking onto the reef, whose death would stop the
		// clock.
		GameObject.Find("tiburon").SetActive(false);
		Assert.Equal((0, 1, -5f, false), (manager.puntos, manager.nivel, manager.Velocidad, manager.muerto));
		Jugar(1.05f);
		// Velocidad starts at −5 and drops by about 0.0167 per second. The level becomes 2 between
		// 29.05 s and 31.05 s.
		Assert.Equal(-5.0167, manager.Velocidad, 4);
		Jugar(28f);
		Assert.Equal(1, manager.nivel);
		Jugar(2f);
		Assert.Equal(2, manager.nivel);
	}

	[Fact]
	public void el_boton_empuja_al_tiburon_que_sin_el_se_hunde()
	{
		Mapa();
		GameObject tiburon = GameObject.Find("tiburon");
		Animator animator = Componente<Animator>("anim_tiburon");
		boton_tiburon boton = Componente<boton_tiburon>("boton");
		Assert.Equal(2f, animator.layerWeights[1]);
		float altura = tiburon.transform.position.y;
		Jugar(1f);
		Assert.True(tiburon.transform.position.y < altura);
		Assert.Equal(50.0167f, boton.fuerza, 4);
		float velocidad = tiburon.rigidbody.velocity.y;
		Pulsar("boton");
		Player.Frame();
		// One frame with the button held adds fuerza 50.0167 plus flotable 9 minus gravity 9.81,
		// times dt 0.02, to the velocity.
		Assert.Equal(velocidad + (50.0167f + 9f - 9.81f) * Time.deltaTime, tiburon.rigidbody.velocity.y, 4);
		Assert.True(animator.bools["Aletas"]);
		Assert.Same(boton.transform, GameObject.Find("sonido").transform.parent);
		Jugar(0.5f);
		Assert.Null(GameObject.Find("sonido"));
		boton.gameObject.SendMessage("OnMouseUp");
		Assert.False(animator.bools["Aletas"]);
	}

	[Fact]
	public void el_mar_y_lo_que_sale_avanzan_hasta_que_muere_el_tiburon()
	{
		Mapa();
		// The second frame gives the anchors' spawned objects a frame to exist. From then on the
		// sea moves 5 × 0.02 = 0.1 toward −z per frame.
		Player.Frame();
		Transform contenedor = GameObject.Find("contenedor_fondos").transform;
		Transform sacado = Sacado().transform;
		float z = contenedor.position.z, zSacado = sacado.position.z;
		Player.Frame();
		Assert.Equal(z - 5f * Time.deltaTime, contenedor.position.z, 4);
		Assert.Equal(zSacado - 5f * Time.deltaTime, sacado.position.z, 4);
		manager.muerto = true;
		// One frame lets the death take hold; after that the position must stay put.
		Player.Frame();
		z = contenedor.position.z;
		Player.Frame();
		Assert.Equal(z, contenedor.position.z);
	}

	[Fact]
	public void el_limitador_trae_otro_contenedor_y_quita_el_viejo()
	{
		Mapa();
		GameObject viejo = GameObject.Find("contenedor_fondos");
		// −38.5 puts the limitador at z 1.5, exactly at the 1 + 0.5 touching limit with the shark.
		// One 0.1 step makes them overlap.
		viejo.transform.position = new Vector3(0f, 0f, -38.5f);
		Jugar(0.1f);
		Assert.False(EnEscena(viejo));
		GameObject nuevo = GameObject.Find("contenedor_fondos");
		Assert.NotSame(viejo, nuevo);
		// The new sea comes in at the asset's z 0 and moves 0.1 per remaining frame, so it stays
		// within −1 to 0 by the end of 0.1 s.
		Assert.InRange(nuevo.transform.position.z, -1f, 0f);
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(limitador)));
	}

	[Fact]
	public void cada_anclaje_del_contenedor_saca_un_objeto()
	{
		Mapa();
		Player.Frame();
		string[] sacados = UnityEngine.Object.FindObjectsOfType(typeof(destructor)).Select(sacado => ((destructor)sacado).gameObject.name).ToArray();
		Assert.Equal(3, sacados.Length);
		// One object from each anchor's set: low obstacle, surface obstacle, fish.
		Assert.Contains(sacados, nombre => new[] { "columna", "anfora", "ancla" }.Contains(nombre));
		Assert.Contains(sacados, nombre => new[] { "barco", "red", "anzuelo" }.Contains(nombre));
		Assert.Contains(sacados, nombre => nombre.StartsWith("pez"));
	}

	[Fact]
	public void la_moneda_gira_da_puntos_y_se_va()
	{
		Mapa();
		GameObject moneda = GameObject.Find("moneda");
		GameObject cuerpo = Componente<detruir_objeto>("moneda").Lingotebronce;
		Vector3 antes = moneda.transform.TransformDirection(new Vector3(0f, 0f, 1f));
		Player.Frame();
		Vector3 despues = moneda.transform.TransformDirection(new Vector3(0f, 0f, 1f));
		// The forward direction turns 5 degrees in one frame, so its dot product with the old
		// direction is cos 5°.
		Assert.Equal(Math.Cos(5f * Mathf.Deg2Rad), antes.x * despues.x + antes.y * despues.y + antes.z * despues.z, 4);
		moneda.transform.position = GameObject.Find("tiburon").transform.position;
		Player.Frame();
		// Moving the coin away and back makes a second, new overlap, because Physics only
		// remembers the last frame's pairs. The expected 25 points show that the coin pays once.
		moneda.transform.position += new Vector3(0f, 0f, 100f);
		Player.Frame();
		moneda.transform.position = GameObject.Find("tiburon").transform.position;
		Player.Frame();
		Assert.Equal(25, manager.puntos);
		Assert.True(EnEscena(cuerpo));
		Assert.Same(moneda.transform, GameObject.Find("sonido").transform.parent);
		Assert.Same(moneda.transform, GameObject.Find("efecto").transform.parent);
		Jugar(0.5f);
		Assert.False(EnEscena(cuerpo));
		Assert.Null(GameObject.Find("efecto"));
		Assert.True(EnEscena(moneda));
		Jugar(1f);
		Assert.False(EnEscena(moneda));
		Rigidbody pez = Componente<colectable>(Componente<anclaje_cectables>("anclaje_cectables").aleatorio1.name).rigidbody;
		// A fish's Rigidbody without gravity still has zero velocity.
		Assert.Equal((0f, 0f, 0f), (pez.velocity.x, pez.velocity.y, pez.velocity.z));
	}

	[Fact]
	public void el_tiburon_muere_en_el_arrecife_y_guarda_el_record()
	{
		Mapa();
		Morir();
		Assert.True(manager.muerto);
		Assert.NotNull(GameObject.Find("menu_muerto"));
		Assert.Null(GameObject.Find("boton"));
		Assert.Equal(0f, manager.Velocidad);
		// The record is written to the PlayerPrefs file, so it survives the fresh start below.
		Assert.Equal(25, PlayerPrefs.GetInt("puntos"));
		Player.Start(Juego.Niveles());
		Assert.Equal(25, PlayerPrefs.GetInt("puntos"));
	}

	[Fact]
	public void el_menu_final_reintenta_vuelve_al_menu_o_sale()
	{
		Mapa();
		Morir();
		Pulsar("reintentar");
		// 0.04 s is 2 frames, one to load mapa_ and one for Start. The points reset while the
		// record stays.
		Jugar(0.04f);
		Assert.Equal(("mapa_", 0, false, 25), (Application.loadedLevelName, manager.puntos, manager.muerto, PlayerPrefs.GetInt("puntos")));
		Morir();
		Pulsar("menu");
		Player.Frame();
		Assert.Equal("menu", Application.loadedLevelName);
		Mapa();
		Morir();
		Pulsar("salir");
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void lo_que_sale_se_va_a_los_40_menos_el_nivel()
	{
		Mapa();
		GameObject.Find("tiburon").SetActive(false);
		GameObject sacado = Sacado();
		// Still present at 38.9 s and gone by 39.1 s, which matches 40 minus level 1.
		Jugar(38.9f);
		Assert.True(EnEscena(sacado));
		Jugar(0.2f);
		Assert.False(EnEscena(sacado));
	}

	[Fact]
	public void los_textos_siguen_puntos_y_nivel_y_se_ajustan_a_la_pantalla()
	{
		// Only the width changes; the height stays 480 from the constructor.
		Screen.width = 1024;
		Mapa();
		Assert.Equal(("0", "1"), (Componente<GUIText>("puntos").text, Componente<GUIText>("nivel").text));
		Vector3 sitio = GameObject.Find("puntos").transform.position;
		Assert.Equal(0.09, sitio.x, 4);
		Assert.Equal(0.9, sitio.y, 4);
		manager.puntos = 40;
		manager.nivel = 3;
		Player.Frame();
		Assert.Equal(("40", "3"), (Componente<GUIText>("puntos").text, Componente<GUIText>("nivel").text));
		Morir();
		Assert.Equal(55, Componente<GUIText>("gameover").fontSize);
	}

	[Fact]
	public void Reglas_el_record_alto_se_queda_y_solo_el_tiburon_cuenta_para_arrecife_moneda_y_limitador()
	{
		// A higher record is set in advance, so the death with 0 points must leave it at 1000.
		PlayerPrefs.SetInt("puntos", 1000);
		Mapa();
		Collider otro = Componente<Collider>(Componente<anclaje_cectables>("anclaje_cectables").aleatorio1.name);
		GameObject contenedor = GameObject.Find("contenedor_fondos");
		// A fish's collider is sent to reef, coin, limitador and obstacle. None of them may react,
		// so the points, death and sea all stay the same.
		GameObject.Find("arrecife").SendMessage("OnTriggerEnter", otro);
		GameObject.Find("moneda").SendMessage("OnTriggerEnter", otro);
		GameObject.Find("limitador").SendMessage("OnTriggerEnter", otro);
		Sacado().SendMessage("OnTriggerEnter", otro);
		Player.Frame();
		Assert.Equal((0, false), (manager.puntos, manager.muerto));
		Assert.Same(contenedor, GameObject.Find("contenedor_fondos"));
		// SendMessage runs at once, so the death is visible before any frame.
		Sacado().SendMessage("OnTriggerEnter", Componente<Collider>("tiburon"));
		Assert.True(manager.muerto);
		Player.Frame();
		Assert.Equal(1000, PlayerPrefs.GetInt("puntos"));
	}
}
