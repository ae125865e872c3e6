/*
 * Clicking this object reloads the current scene by its build index.
 */
using System;

[Serializable]
public class retry : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
	}
}
