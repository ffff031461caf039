/*
 * Ends ball play when this object's trigger touches an object tagged "Parede". It zeroes the tempo
 * field of posicaoBola, stops the ball being grabbed, and sends the cat back to its start point
 * through cInicio.
 */
using UnityEngine;

[System.Serializable]
public class ColidirComBola : MonoBehaviour {

 
	public ColidirComBola() {}

	public virtual void Start () 
	{}

	public virtual void Update () 
	{}


	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag ("Parede"))
		{
			posicaoBola.tempo = 0;
			Bolinha.pegou = false;
			IA_gato.cInicio = true;
			IA_gato.brincarB = false;
			
			
			
			Debug.Log("funcionou");
		}
	}
	public virtual void Main (){}
}
