/*
 * Moves a GameObject to one of several inspector-set X/Y pairs, chosen once from the screen width
 * captured in Awake. Start picks the pair whose suffix matches the width band and keeps the
 * object's Z unchanged. Widths 320 and 400, 600, every width between the listed sizes, and 2001 to
 * 2047 all share the unsuffixed XAxis/YAxis pair.
 */
using UnityEngine;


[System.Serializable]
public class corrector_posicion : MonoBehaviour
{
	public GameObject Texto;
	public int AnchoPantalla;
	public float XAxis480;
	public float XAxis800;
	public float XAxis854;
	public float XAxis1024;
	public float XAxis1280;
	public float XAxis1536;
	public float XAxis2048;
	public float XAxis;
	public float YAxis480;
	public float YAxis800;
	public float YAxis854;
	public float YAxis1024;
	public float YAxis1280;
	public float YAxis1536;
	public float YAxis2048;
	public float YAxis;
	
	public virtual void Awake()
	{
		// Awake runs before Start on the same object, so Start always sees the live screen width,
		// not an inspector value.
		AnchoPantalla = Screen.width;
	}
	
	public virtual void Start()
	{
		// This branch uses the same unsuffixed pair as the final else branch.
		if(AnchoPantalla == 320)
		{
			// transform.position returns a Vector3 copy, so the component is changed on a local
			// and written back. Without the write-back the object would not move. X and Y are
			// written in two separate passes.
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis;
			Texto.transform.position = _position;
		}
		else if(AnchoPantalla == 480)
		{
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis480;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis480;
			Texto.transform.position = _position;
		}
		else if(AnchoPantalla == 800)
		{
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis800;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis800;
			Texto.transform.position = _position;
		}
		else if(AnchoPantalla == 854)
		{
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis854;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis854;
			Texto.transform.position = _position;
		}
		else if(AnchoPantalla == 1024)
		{
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis1024;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis1024;
			Texto.transform.position = _position;
		}
		else if(AnchoPantalla == 1280)
		{
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis1280;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis1280;
			Texto.transform.position = _position;
		}
		else if(AnchoPantalla >= 1281 && AnchoPantalla <= 2000)
		{
			// Every width from 1281 to 2000 uses the 1536 pair. For example, 1920 lands here and
			// 2000 does too, while 2001 does not.
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis1536;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis1536;
			Texto.transform.position = _position;
		}
		else if(AnchoPantalla >= 2048)
		{
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis2048;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis2048;
			Texto.transform.position = _position;
		}
		else
		{
			// Reached for 400, 600, 2001 to 2047 and any other unlisted width.
			Vector3 _position = Texto.transform.position;
			_position.x = XAxis;
			Texto.transform.position = _position;
			_position = Texto.transform.position;
			_position.y = YAxis;
			Texto.transform.position = _position;
		}
	}
	
	public virtual void Main()
	{
	}
}
