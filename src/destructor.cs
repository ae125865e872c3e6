/*
 * Destroys the assigned object after a lifetime that shrinks as the shared level rises, with a
 * floor of 20 seconds.
 */
using System;

[Serializable]
public class destructor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject yomismo;

	public int MatameEn;

	public int Lvl;

	public virtual void Start()
	{
		Lvl = manager.nivel;
		MatameEn -= Lvl;
		// Example: level 25 gives 40 - 25 = 15, which is raised to 20.
		if (MatameEn <= 19)
		{
			MatameEn = 20;
		}
		UnityEngine.Object.Destroy(yomismo, MatameEn);
	}
	
	public virtual void Update()
	{
	}
	
	public destructor()
	{
		MatameEn = 40;
	}
}
