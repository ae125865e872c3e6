/*
 * When an object tagged tiburon enters this trigger, spawns a copy of the contenedor_fondos prefab
 * loaded from Resources and then destroys the assigned object.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class limitador : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject yomismo;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider theCollision)
	{
		if (theCollision.gameObject.tag == "tiburon")
		{
			UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("contenedor_fondos", typeof(UnityEngine.GameObject)));
			UnityEngine.Object.Destroy(yomismo);
		}
	}
}
