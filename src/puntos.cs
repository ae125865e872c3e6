/*
 * Shows the shared manager score in this object's GUI text each frame.
 */
using System;

[Serializable]
public class puntos : UnityEngine.MonoBehaviour
{
	public int conteo;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		conteo = manager.puntos;
		guiText.text = conteo.ToString();
	}
}
