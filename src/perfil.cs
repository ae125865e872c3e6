/*
 * At start, stores a score of 0 under the puntos key when the value read equals null.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class perfil : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		if (object.Equals(UnityEngine.PlayerPrefs.GetInt("puntos"), null))
		{
			UnityEngine.PlayerPrefs.SetInt("puntos", 0);
		}
	}
	
	public virtual void Update()
	{
	}
}
