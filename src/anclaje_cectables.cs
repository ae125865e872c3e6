/*
 * Spawns one of six fish prefabs at random when the object starts. It shifts yomismo vertically by
 * a per-prefab random offset, then instantiates the chosen prefab at this object's position and
 * rotation. All six offsets are rolled every time, even though only the one matching the chosen
 * prefab is applied.
 */
using UnityEngine;


[System.Serializable]
public class anclaje_cectables : MonoBehaviour
{
	public GameObject yomismo;
	public GameObject pezes1;
	public GameObject pezes2;
	public GameObject pezes3;
	public GameObject pezes4;
	public GameObject pezes5;
	public GameObject pezes6;
	public GameObject aleatorio1;
	public int numero;
	public float numero2;
	public float numero3;
	public float numero4;
	public float numero5;
	public float numero6;
	public float numero7;
	
	public virtual void Start()
	{
		// numero is 1 to 31. The bands give pezes2 1 to 5, pezes1 6 to 10, pezes4 11 to 16, pezes5
		// 17 to 21, pezes6 22 to 27 and pezes3 28 to 31. So the odds are 5, 5, 6, 5, 6 and 4 out
		// of 31.
		numero = Random.Range(1, 32);
		// Both bounds are ints, so the maximum is excluded and each offset is -2, -1 or 0, stored
		// as a float.
		numero2 = Random.Range(-2, 1);
		numero3 = Random.Range(-2, 1);
		numero4 = Random.Range(-2, 1);
		numero5 = Random.Range(-2, 1);
		numero6 = Random.Range(-2, 1);
		numero7 = Random.Range(-2, 1);
		if(numero <= 5)
		{
			aleatorio1 = pezes2;
		}
		if(numero >= 6 && numero <= 10)
		{
			aleatorio1 = pezes1;
		}
		if(numero >= 11 && numero <= 16)
		{
			aleatorio1 = pezes4;
		}
		if(numero >= 17 && numero <= 21)
		{
			aleatorio1 = pezes5;
		}
		if(numero >= 22 && numero <= 27)
		{
			aleatorio1 = pezes6;
		}
		if(numero >= 28)
		{
			aleatorio1 = pezes3;
		}
		if(aleatorio1 == pezes2)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero2;
			yomismo.transform.position = _position;
			// Instantiate reads this object's position after yomismo has moved. The shift appears
			// in the spawn only if yomismo is this object or a parent of it.
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == pezes1)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero3;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == pezes3)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero4;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == pezes4)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero5;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == pezes5)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero6;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == pezes6)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero7;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
