/*
 * Empty component whose Start and Update hooks do nothing.
 */
using System;

[Serializable]
public class play : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
