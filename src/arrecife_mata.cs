/*
 * Any collider tagged "tiburon" entering this trigger sets the static flag manager.muerto to true.
 */
using UnityEngine;


[System.Serializable]
public class arrecife_mata : MonoBehaviour
{
	public Animator animacion;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider theCollision)
	{
		if(theCollision.gameObject.tag == "tiburon")
		{
			manager.muerto = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
