/*
 * Handles the shark touching a collectible. On the first trigger hit by an object tagged tiburon,
 * it adds Puntos to the shared score, spawns a sound and an effect, and sets the static
 * OnLingotebronce flag. It then destroys the ingot and, one second later, the holder object.
 * UnaSolaVez blocks any repeat scoring from later hits.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable]
public class detruir_objeto : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Lingotebronce;

	public UnityEngine.GameObject SonidoLingotebronce;

	public UnityEngine.GameObject EfectoLingotebronce;

	public int Puntos;

	public float DestruyemeEn;

	public bool attachToMe;

	public UnityEngine.GameObject tiburon;

	public bool UnaSolaVez;

	[NonSerialized()]
	public static bool OnLingotebronce;

	public UnityEngine.GameObject yomismo;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below pause only this
	/// handler.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider theCollision)
	{
		if (theCollision.gameObject.tag == "tiburon" && !UnaSolaVez)
		{
			UnaSolaVez = true;
			manager.puntos += Puntos;
			UnityEngine.GameObject sonido = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(SonidoLingotebronce, transform.position, transform.rotation);
			// When attachToMe is false, the score and the sound still happen, but the effect, the
			// flag and both destroys are skipped.
			if (attachToMe)
			{
				sonido.transform.parent = transform;
				UnityEngine.Object.Destroy(sonido, DestruyemeEn);
				UnityEngine.GameObject efecto = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(EfectoLingotebronce, transform.position, transform.rotation);
				if (attachToMe)
				{
					efecto.transform.parent = transform;
					UnityEngine.Object.Destroy(efecto, DestruyemeEn);
					OnLingotebronce = true;
					yield return new UnityEngine.WaitForSeconds(DestruyemeEn);
					// The ingot goes after DestruyemeEn seconds, and yomismo goes one second after
					// that.
					UnityEngine.Object.Destroy(Lingotebronce);
					yield return new UnityEngine.WaitForSeconds(1f);
					UnityEngine.Object.Destroy(yomismo);
				}
			}
		}
	}
	
	public detruir_objeto()
	{
		Puntos = 25;
		attachToMe = true;
	}
}
