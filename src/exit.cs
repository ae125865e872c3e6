/*
 * Clicking this object loads the scene named in the nivel field.
 */
using System;

[Serializable]
public class exit : UnityEngine.MonoBehaviour
{
	public string nivel;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel(nivel);
	}
}
