/*
 * Pushes the shark upward each frame by flotable, without scaling by frame time.
 */
using System;

[Serializable]
public class flotabilidad : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject tiburon;

	public float flotable;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		tiburon.rigidbody.AddForce(0f, flotable, 0f);
	}
}
