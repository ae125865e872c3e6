using System;

[Serializable]
public class vlvl : UnityEngine.MonoBehaviour
{
	public int conteo;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		conteo = manager.nivel;
		string text = conteo.ToString();
		guiText.text = text;
	}
}
