/*
 * Stretches its GUI texture to fill the screen. After esperaSecs it unloads unused assets, runs
 * garbage collection and loads the scene named in pistaCargar.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class fondo_fin : UnityEngine.MonoBehaviour
{
	public string pistaCargar;

	public float esperaSecs;

	public virtual void Start()
	{
		// Each pixelInset field is read, changed and written back, because Rect is a struct
		// returned by value.
		UnityEngine.Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = 0f;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.y = 0f;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.width = UnityEngine.Screen.width;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.height = UnityEngine.Screen.height;
		guiTexture.pixelInset = pixelInset;
	}
	
	public virtual void Update()
	{
		// Starts another waiting coroutine on every frame until the scene changes.
		StartCoroutine(esperaalgo());
	}
	
	public virtual IEnumerator esperaalgo()
	{
		yield return new UnityEngine.WaitForSeconds(esperaSecs);
		UnityEngine.Resources.UnloadUnusedAssets();
		System.GC.Collect();
		UnityEngine.Application.LoadLevel(pistaCargar);
	}
	
	public fondo_fin()
	{
		pistaCargar = "mapa_";
	}
}
