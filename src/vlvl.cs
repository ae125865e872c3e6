/*
 * Shows the shared manager level in this object's GUI text each frame.
 */
using System;

[Serializable]
public class vlvl : UnityEngine.MonoBehaviour
{
	public int conteo;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		conteo = manager.nivel;
		guiText.text = conteo.ToString();
	}
}
