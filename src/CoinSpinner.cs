/*
 * Rotates the assigned object every frame by fixed integer angles around each axis.
 */
using System;

[Serializable]
public class CoinSpinner : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject rotacion_moneda;

	public int Velocidad;

	public int rotacion_x;

	public int rotacion_z;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// The angles are not scaled by deltaTime, so the spin rate follows the frame rate.
		rotacion_moneda.transform.Rotate(rotacion_x, Velocidad, rotacion_z);
	}
}
