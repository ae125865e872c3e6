/*
 * Picks one of three obstacle prefabs at random when the object starts. It raises yomismo by a
 * random amount that depends on the choice, then instantiates the prefab at this object's position
 * and rotation. The offset reaches the spawned object only when yomismo is this object or one of
 * its parents, because Instantiate reads this.transform.position after the move.
 */
using UnityEngine;


[System.Serializable]
public class anclaje : MonoBehaviour
{
	public GameObject ancla;
	public GameObject yomismo;
	public GameObject columna;
	public GameObject anfora;
	public GameObject aleatorio1;
	public int numero;
	public float numero2;
	public float numero3;
	public float numero4;
	
	public virtual void Start()
	{
		// The int overload excludes its maximum, so numero is 1 to 15. Each of the three bands of
		// five then has a 1/3 chance. The float overloads include both ends, so the column rises 2
		// to 6.3, the amphora 1 to 4.5, and the anchor moves by -2 to 2.
		numero = Random.Range(1, 16);
		numero2 = Random.Range(2, 6.3f);
		numero3 = Random.Range(-2, 3);
		numero4 = Random.Range(1, 4.5f);
		if(numero <= 5)
		{
			aleatorio1 = columna;
		}
		if(numero >= 6 && numero <= 10)
		{
			aleatorio1 = anfora;
		}
		if(numero >= 11)
		{
			aleatorio1 = ancla;
		}
		if(aleatorio1 == columna)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero2;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == ancla)
		{
			Vector3 _position = yomismo.transform.position;
			_position.y = yomismo.transform.position.y + numero3;
			yomismo.transform.position = _position;
			Instantiate(aleatorio1, this.transform.position, this.transform.rotation);
		}
		if(aleatorio1 == anfora)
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
