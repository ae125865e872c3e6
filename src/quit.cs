/*
 * Clicking this object closes the application through Application.Quit.
 */
using System;

[Serializable]
public class quit : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.Quit();
	}
}
