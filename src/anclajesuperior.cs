/*
 * Chooses at random between a boat, a net and a hook when the object starts. It lowers yomismo by
 * a choice-specific amount, then instantiates the chosen prefab at this object's position and
 * rotation. pezes1 is never referenced by the selection.
 */
using UnityEngine;


[System.Serializable]
public class anclajesuperior : MonoBehaviour
{
	public GameObject barco;
	public GameObject yomismo;
	public GameObject anzuelo;
	public GameObject red;
	public GameObject pezes1;
	public GameObject aleatorio1;
	public int numero;
	public float numero2;
	public float numero3;
	public float numero4;
	
	public virtual void Start()
	{
		numero = Random.Range(1, 16);
		// With int bounds the maximum is excluded. numero2 is therefore always -3, numero3 is -4
		// or -3, and numero4 is -5 or -4. numero is 1 to 15, giving each prefab a 1/3 chance.
		numero2 = Random.Range(-3, -2);
		numero3 = Random.Range(-4, -2);
		numero4 = Random.Range(-5, -3);
		if(numero <= 5)
		{
			aleatorio1 = barco;
		}
		if(numero >= 6 && numero <= 10)
		{
			aleatorio1 = red;
		}
		if(numero >= 11)
		{
			aleatorio1 = anzuelo;
		}
		if(aleatorio1 == barco)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero2;
			yomismo.transform.position = _position;
			// The spawn point is read after yomismo has moved.
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == red)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero3;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == anzuelo)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero4;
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
