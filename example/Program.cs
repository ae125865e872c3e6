// The start: plays the game's levels on the stand-in engine from commands on standard input.
// dotnet run --project example -- [WIDTH HEIGHT]; commands: wait S, down NAME, up NAME, click NAME, list.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

if (args.Length == 2)
{
	// int.Parse throws on anything that isn't a whole number, so a bad size stops the program
	// before the game starts.
	Screen.width = int.Parse(args[0]);
	Screen.height = int.Parse(args[1]);
}
Player.Start(Juego.Niveles());
string linea;
// The loop ends when standard input ends or when the game's Quit clears isPlaying.
while (Application.isPlaying && (linea = Console.ReadLine()) != null)
{
	// Empty entries are dropped, so a blank line gives an empty array and a null orden. That line
	// only prints the status line at the bottom.
	string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	string orden = partes.FirstOrDefault();
	if (orden == "wait" && partes.Length > 1)
	{
		// wait S runs round(S / deltaTime) frames, for example "wait 1" runs 50, and stops early
		// if the game quits. The invariant culture makes "0.5" parse the same on every system.
		for (int frame = (int)Math.Round(float.Parse(partes[1], CultureInfo.InvariantCulture) / Time.deltaTime); frame > 0 && Application.isPlaying; frame--)
		{
			Player.Frame();
		}
	}
	else if (orden == "down" || orden == "up" || orden == "click")
	{
		// With no name given, ElementAtOrDefault yields null and no object matches. Only active
		// objects can be found.
		GameObject objeto = GameObject.Find(partes.ElementAtOrDefault(1));
		if (objeto == null)
		{
			Console.WriteLine("no active object is named " + partes.ElementAtOrDefault(1));
		}
		// down sends only OnMouseDown, up only OnMouseUp, and click sends both in that order with
		// no frame between them.
		if (objeto != null && orden != "up")
		{
			objeto.SendMessage("OnMouseDown");
		}
		if (objeto != null && orden != "down")
		{
			objeto.SendMessage("OnMouseUp");
		}
	}
	else if (orden == "list")
	{
		// Only active objects are listed, each with whatever text, inset or animator bools it
		// holds.
		foreach (GameObject visto in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
		{
			GUIText texto = (GUIText)visto.GetComponent(typeof(GUIText));
			GUITexture textura = (GUITexture)visto.GetComponent(typeof(GUITexture));
			Animator animator = (Animator)visto.GetComponent(typeof(Animator));
			Console.WriteLine("  " + visto.name + " " + visto.transform.position
				+ (texto != null ? " text \"" + texto.text + "\" fontSize " + texto.fontSize : "")
				+ (textura != null ? " pixelInset " + textura.pixelInset : "")
				+ (animator != null ? " bools {" + string.Join(" ", animator.bools.Select(valor => valor.Key + "=" + valor.Value)) + "}" : ""));
		}
	}
	else if (orden != null)
	{
		Console.WriteLine("unknown command: " + linea);
	}
	GameObject tiburon = GameObject.Find("tiburon");
	// The status follows every line, even an unknown command. The record is read from the
	// PlayerPrefs file each time.
	Console.WriteLine(FormattableString.Invariant($"[{Time.time:F2} s] {Application.loadedLevelName}: puntos {manager.puntos}, nivel {manager.nivel}, Velocidad {manager.Velocidad:F4}, muerto {manager.muerto}, record {PlayerPrefs.GetInt("puntos")}")
		+ (tiburon != null ? FormattableString.Invariant($", tiburon y {tiburon.transform.position.y:F2}") : ""));
}
Console.WriteLine(Application.isPlaying ? "end of input" : "quit: the game ended");
