/*
 * Sets vSyncCount to zero every frame, which turns vertical sync off.
 */
using UnityEngine;


[System.Serializable]
public class Vsync : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		QualitySettings.vSyncCount = 0;
	}
	
	public virtual void Main()
	{
	}
}
