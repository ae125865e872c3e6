/*
 * Turns a click on this object into an upward push on the shark body, a fin animation flag and a
 * sound, and turns the release into clearing that flag. A one-second tick coroutine raises the
 * push strength over time. Update starts a new tick only when none is pending, so fuerza grows by
 * 0.0167 each second.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable]
public class boton_tiburon : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject tiburon;

	public UnityEngine.GameObject anim_tiburon;

	public float fuerza;

	public bool pulsando;

	public bool TickRunning;

	public UnityEngine.Animator animacion;

	public int tiempo;

	public UnityEngine.GameObject SonidoLingotebronce;

	public float DestruyemeEn;

	public bool attachToMe;

	public virtual void Awake()
	{
		animacion = (UnityEngine.Animator) anim_tiburon.GetComponent(typeof(UnityEngine.Animator));
		animacion.SetLayerWeight(1, 2f);
	}
	
	public virtual void Start()
	{
		pulsando = false;
	}
	
	public virtual void Update()
	{
		if (!TickRunning)
		{
			TickRunning = true;
			StartCoroutine(tick());
		}
	}
	
	public virtual void OnMouseDown()
	{
		pulsando = true;
		tiburon.rigidbody.AddForce(0f, fuerza, 0f);
		animacion.SetBool("Aletas", true);
		// The sound is parented and given a timed destroy only when attachToMe is true, which the
		// constructor sets by default.
		UnityEngine.GameObject sonido = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(SonidoLingotebronce, transform.position, transform.rotation);
		if (attachToMe)
		{
			sonido.transform.parent = transform;
			UnityEngine.Object.Destroy(sonido, DestruyemeEn);
		}
	}
	
	public virtual void OnMouseUp()
	{
		pulsando = false;
		animacion.SetBool("Aletas", false);
	}
	
	public virtual IEnumerator tick()
	{
		yield return new UnityEngine.WaitForSeconds(1f);
		tiempo++;
		TickRunning = false;
		// Example: after 60 ticks, fuerza is about 1.0 above its Inspector value.
		fuerza += 0.0167f;
	}
	
	public boton_tiburon()
	{
		attachToMe = true;
	}
}
