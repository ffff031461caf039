/*
 * Enables this object's collider only while IA_gato.brincarB is true, so the capsule takes part in
 * collisions only during ball play.
 */
using UnityEngine;

[System.Serializable]
public class Capsulabrincar : MonoBehaviour {

	public GameObject capsule;
	
	public Capsulabrincar() {}

	public virtual void Start ()
	{}

	public virtual void Update (){
		
		bool verdadeiro = true;
		if(IA_gato.brincarB == verdadeiro)
			this.collider.enabled = true;
		else
			this.collider.enabled = false;

	}
	public virtual void Main (){}
	
}
