/*
 * Slides the assigned object along its local z axis at the shared manager speed, scaled by frame
 * time.
 */
using System;

[Serializable]
public class movimiento_fondos : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject yomismo;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		yomismo.transform.Translate(0f, 0f, manager.Velocidad * UnityEngine.Time.deltaTime);
	}
}
