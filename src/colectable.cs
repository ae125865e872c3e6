/*
 * Applies a zero force to the target body each frame, which adds no momentum.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class colectable : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject TargetBody;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		TargetBody.rigidbody.AddForce(0f, 0f, 0f);
	}
}
