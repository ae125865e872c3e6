// The start's levels and assets: what Unity's scenes would hold, built from the game's own scripts on
// the stand-in engine. Sizes, positions and forces are the example's own; all art is blank.
using System;
using UnityEngine;

public static class Juego
{
	// The levels in order, the menu first; builds the assets that they share.
	public static (string name, Action build)[] Niveles()
	{
		// sonido and efecto are empty objects made into unnamed assets. Activo takes them out of
		// the scene, so they never run. The boton, the fish and the coin all get these same two
		// objects through their sonido and efecto fields.
		GameObject sonido = Activo(new GameObject("sonido"));
		GameObject efecto = Activo(new GameObject("efecto"));
		// Niveles runs before Player.Start, and Start's Load marks every object still in the scene
		// destroyed before clearing it. The sea leaves the scene here first, so neither the asset
		// nor the copies cloned from it carry that flag.
		Player.Asset(Contenedor(sonido, efecto), "contenedor_fondos");
		// Player.Start loads index 0, so the menu comes first, and these names are what
		// Application.LoadLevel(string) looks up. Each build action runs on every load and makes
		// fresh objects, while the lambda keeps handing Mapa the one sonido built above.
		return new (string, Action)[] { ("menu", Menu), ("carga", Carga), ("mapa_", () => Mapa(sonido)) };
	}

	static void Menu()
	{
		GameObject menu = new GameObject("perfil");
		menu.AddComponent<perfil>();
		// The menu test expects QualitySettings.vSyncCount to be 0 after the first frame.
		menu.AddComponent<Vsync>();
		Boton("jugar", 1f, null).AddComponent<exit>().nivel = "carga";
		Boton("salir", -1f, null).AddComponent<quit>();
	}

	static void Carga()
	{
		GameObject fondo = new GameObject("fondo");
		fondo.AddComponent<GUITexture>();
		// The carga test expects mapa_ after 2 s; the level is still carga at 1.9 s and is mapa_
		// by 2.2 s.
		fondo.AddComponent<fondo_fin>().esperaSecs = 2f;
	}

	static void Mapa(GameObject sonido)
	{
		// The shark's Rigidbody lets the sea's trigger boxes report overlaps with it, since
		// Physics needs a Rigidbody on one side of each pair.
		GameObject tiburon = Caja(Objeto("tiburon", 0f, 0f, 0f, null), 1f, 1f, 2f, false);
		tiburon.tag = "tiburon";
		tiburon.AddComponent<Rigidbody>();
		flotabilidad flotabilidad = tiburon.AddComponent<flotabilidad>();
		flotabilidad.tiburon = tiburon;
		// flotable is 9 against gravity's 9.81, and the button test expects both in the shark's
		// acceleration. With mass 1 the shark alone therefore sinks at 0.81 m/s², so after 1 s it
		// has fallen about 0.4.
		flotabilidad.flotable = 9f;
		GameObject anim_tiburon = Objeto("anim_tiburon", 0f, 0f, 0f, tiburon);
		anim_tiburon.AddComponent<Animator>();
		GameObject boton = Boton("boton", -2f, null);
		boton_tiburon empuje = boton.AddComponent<boton_tiburon>();
		empuje.tiburon = tiburon;
		empuje.anim_tiburon = anim_tiburon;
		empuje.SonidoLingotebronce = sonido;
		empuje.fuerza = 50f;
		// The button test expects the sonido copy parented to boton on a press and gone 0.5 s
		// later; fuerza reads 50.0167 after a second of play.
		empuje.DestruyemeEn = 0.5f;
		Texto("puntos", 0.05f).AddComponent<puntos>();
		Texto("nivel", 0.8f).AddComponent<vlvl>();
		// menu_muerto and its children sit at x 20, away from the sea. The group is switched off
		// below, so GameObject.Find and the frame loop skip it; the tests expect it back, with
		// boton gone, once the shark dies.
		GameObject menu_muerto = Objeto("menu_muerto", 20f, 0f, 0f, null);
		GameObject gameover = Objeto("gameover", 20f, 2f, 0f, menu_muerto);
		corrector_gameover corrector = gameover.AddComponent<corrector_gameover>();
		corrector.Texto = gameover.AddComponent<GUIText>();
		corrector.Texto.text = "GAME OVER";
		// With these settings the test at width 1024 expects a GAME OVER fontSize of 55.
		corrector.Ajustador = 5;
		Boton("reintentar", 1f, menu_muerto).AddComponent<retry>();
		Boton("menu", 0f, menu_muerto).AddComponent<exit>().nivel = "menu";
		Boton("salir", -1f, menu_muerto).AddComponent<quit>();
		// SetActive comes after the children are attached, so their activeInHierarchy is false as
		// well and their scripts get no Awake, Start or Update until the group is switched on.
		menu_muerto.SetActive(false);
		manager gestor = Objeto("manager", 0f, 0f, 0f, null).AddComponent<manager>();
		gestor.menu_muerto = menu_muerto;
		gestor.boton = boton;
		// The sea enters as a copy of the asset. Fields inside its hierarchy, such as each
		// yomismo, now point into the copy, while fields naming outside assets (obstacle and fish
		// prefabs, sonido, efecto) still name those; its scripts wake on the next frame.
		UnityEngine.Object.Instantiate(Resources.Load("contenedor_fondos", typeof(GameObject)));
	}

	// The sea: a reef floor, three anchors that spawn obstacles and fish, a coin and, at the far end,
	// the limitador that brings the next container.
	static GameObject Contenedor(GameObject sonido, GameObject efecto)
	{
		GameObject contenedor = Objeto("contenedor_fondos", 0f, 0f, 0f, null);
		contenedor.AddComponent<movimiento_fondos>().yomismo = contenedor;
		// The reef is a 20 × 1 × 60 trigger centred at y −5, so its top is at −4.5. With the
		// shark's height of 1, the two overlap once 2·|y + 5| < 2, that is, once the shark's
		// centre drops below y −4.
		Caja(Objeto("arrecife", 0f, -5f, 20f, contenedor), 20f, 1f, 60f, true).AddComponent<arrecife_mata>();
		// The three anchors sit low (y −4), high (y 6) and mid (y 1). The tests expect each to
		// spawn one object from its own prefabs on the first frame of the level.
		anclaje fondo = Objeto("anclaje", 0f, -4f, 20f, contenedor).AddComponent<anclaje>();
		fondo.yomismo = fondo.gameObject;
		fondo.columna = Obstaculo("columna", 1f, 3f, 1f);
		fondo.anfora = Obstaculo("anfora", 1f, 1f, 1f);
		fondo.ancla = Obstaculo("ancla", 1f, 2f, 1f);
		anclajesuperior superficie = Objeto("anclajesuperior", 0f, 6f, 30f, contenedor).AddComponent<anclajesuperior>();
		superficie.yomismo = superficie.gameObject;
		superficie.barco = Obstaculo("barco", 2f, 1f, 3f);
		superficie.red = Obstaculo("red", 2f, 1f, 1f);
		superficie.anzuelo = Obstaculo("anzuelo", 0.5f, 1f, 0.5f);
		anclaje_cectables peces = Objeto("anclaje_cectables", 0f, 1f, 25f, contenedor).AddComponent<anclaje_cectables>();
		peces.yomismo = peces.gameObject;
		peces.pezes1 = Pez("pez1", sonido, efecto);
		peces.pezes2 = Pez("pez2", sonido, efecto);
		peces.pezes3 = Pez("pez3", sonido, efecto);
		peces.pezes4 = Pez("pez4", sonido, efecto);
		peces.pezes5 = Pez("pez5", sonido, efecto);
		peces.pezes6 = Pez("pez6", sonido, efecto);
		// The coin is a 1 × 1 × 1 trigger at z 10 in the sea. The coin test reads a Velocidad of 5
		// as a turn of 5 degrees per frame.
		GameObject moneda = Recoger(Caja(Objeto("moneda", 0f, 0f, 10f, contenedor), 1f, 1f, 1f, true), sonido, efecto);
		CoinSpinner giro = moneda.AddComponent<CoinSpinner>();
		giro.rotacion_moneda = moneda;
		giro.Velocidad = 5;
		// yomismo is the sea's root, which becomes the copy's root after Instantiate. The 1-deep
		// wall at z 40 meets the 2-long shark once their centres are under 1.5 apart; the
		// limitador test starts it exactly 1.5 away and expects a new sea within 0.1 s.
		Caja(Objeto("limitador", 0f, 0f, 40f, contenedor), 20f, 100f, 1f, true).AddComponent<limitador>().yomismo = contenedor;
		return contenedor;
	}

	static GameObject Obstaculo(string nombre, float ancho, float alto, float largo)
	{
		// The tests expect OnTriggerEnter on a spawned obstacle, with the shark's collider, to set
		// manager.muerto at once.
		GameObject obstaculo = Desplazado(nombre, ancho, alto, largo);
		obstaculo.AddComponent<arrecife_mata>();
		return Activo(obstaculo);
	}

	static GameObject Pez(string nombre, GameObject sonido, GameObject efecto)
	{
		GameObject pez = Recoger(Desplazado(nombre, 1f, 1f, 1f), sonido, efecto);
		// Without gravity, Step leaves the fish's velocity at 0, as the coin test checks. The fish
		// still serves as the Rigidbody side of its trigger overlaps.
		pez.AddComponent<Rigidbody>().useGravity = false;
		pez.AddComponent<colectable>().TargetBody = pez;
		return Activo(pez);
	}

	// A spawned object: a trigger box that scrolls with the sea and goes in time.
	static GameObject Desplazado(string nombre, float ancho, float alto, float largo)
	{
		// The object is built at the origin with no parent, so where a spawned copy appears is up
		// to the anchor. The tests expect a spawned object to be gone between 38.9 s and 39.1 s at
		// level 1.
		GameObject objeto = Caja(Objeto(nombre, 0f, 0f, 0f, null), ancho, alto, largo, true);
		objeto.AddComponent<movimiento_fondos>().yomismo = objeto;
		objeto.AddComponent<destructor>().yomismo = objeto;
		return objeto;
	}

	// A fish or coin that the shark collects, with a child body that goes first.
	static GameObject Recoger(GameObject objeto, GameObject sonido, GameObject efecto)
	{
		detruir_objeto recoger = objeto.AddComponent<detruir_objeto>();
		Vector3 sitio = objeto.transform.position;
		// cuerpo is a child at the object's own position, so it moves with it. The coin test
		// expects cuerpo gone 0.5 s (DestruyemeEn) after the pickup, and the coin itself gone by
		// 1.5 s.
		recoger.Lingotebronce = Objeto("cuerpo", sitio.x, sitio.y, sitio.z, objeto);
		recoger.yomismo = objeto;
		recoger.SonidoLingotebronce = sonido;
		recoger.EfectoLingotebronce = efecto;
		recoger.DestruyemeEn = 0.5f;
		return objeto;
	}

	static GameObject Texto(string nombre, float x)
	{
		GameObject texto = Objeto(nombre, 0f, 0f, 0f, null);
		texto.AddComponent<GUIText>();
		corrector_posicion corrector = texto.AddComponent<corrector_posicion>();
		corrector.Texto = texto;
		// Each X setting adds 0.01 for the next screen width, and Y drops from 0.95 to 0.9 from
		// width 1024 up. At width 1024 the test expects puntos at x 0.05 + 0.04 = 0.09, y 0.9.
		corrector.XAxis = x;
		corrector.XAxis480 = x + 0.01f;
		corrector.XAxis800 = x + 0.02f;
		corrector.XAxis854 = x + 0.03f;
		corrector.XAxis1024 = x + 0.04f;
		corrector.XAxis1280 = x + 0.05f;
		corrector.XAxis1536 = x + 0.06f;
		corrector.XAxis2048 = x + 0.07f;
		corrector.YAxis = corrector.YAxis480 = corrector.YAxis800 = corrector.YAxis854 = 0.95f;
		corrector.YAxis1024 = corrector.YAxis1280 = corrector.YAxis1536 = corrector.YAxis2048 = 0.9f;
		return texto;
	}

	static GameObject Boton(string nombre, float y, GameObject padre)
	{
		return Caja(Objeto(nombre, 20f, y, 0f, padre), 1f, 1f, 1f, false);
	}

	static GameObject Caja(GameObject objeto, float ancho, float alto, float largo, bool trigger)
	{
		// Here a Collider is an axis-aligned box of this size around the object's position.
		// isTrigger decides whether its overlaps are reported, because Physics needs a trigger in
		// each pair.
		Collider caja = objeto.AddComponent<Collider>();
		caja.size = new Vector3(ancho, alto, largo);
		caja.isTrigger = trigger;
		return objeto;
	}

	static GameObject Objeto(string nombre, float x, float y, float z, GameObject padre)
	{
		GameObject objeto = new GameObject(nombre);
		objeto.transform.position = new Vector3(x, y, z);
		// The position is set first, and the parent setter keeps world position, so x, y and z
		// stay world coordinates. For example, gameover at (20, 2, 0) under menu_muerto at (20, 0,
		// 0) gets localPosition (0, 2, 0).
		objeto.transform.parent = padre?.transform;
		return objeto;
	}

	static GameObject Activo(GameObject activo)
	{
		// Returns the same object, now out of the scene, so that callers can store it as a prefab
		// field.
		Player.Asset(activo);
		return activo;
	}
}
