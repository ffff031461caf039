/*
 * Lets the player drag the ball with the mouse and throw it while the cat is playing. Once the
 * static pegou flag is true, FixedUpdate pins the ball to a point along the camera ray while Fire1
 * is held and drops it under physics when released. Update ends play 3.5 s after the last release.
 * The static segurando and soltarbola flags are shared with IA_gato, which chases a held ball and
 * sets soltarbola to force a release.
 */
using UnityEngine;

[System.Serializable]
public class Bolinha : MonoBehaviour {
 
	public Camera cameramira;
	public float Distance = 10;
	public Ray raio;
	public Texture nclicado;
	public Texture clicado;
	public GameObject bolinha;
	public int vel = 1;

	public static bool pegou;
		
	public float tempo;
	public string resultado;
	public float temposegurando;

	public static bool segurando;
	public static bool soltarbola;

	public float massa;
	public Vector3 pos;
	

	public virtual void Start(){
		tempo = 3.5f;
		vel = 10;
	
	}
	public virtual void Update () 
	{
		if(tempo <= 0)
		{
			pegou = false;
			tempo = 3.5f;
			IA_gato.brincarB = false;
			IA_gato.relaxado = true;
			IA_gato.cInicio = true;
		}
	
	}
	public virtual void FixedUpdate()
	{
		bool verdadeiro = true;

		if(IA_gato.brincarB == false & PopAppGato.bemvindo == false)
		{
			bolinha.rigidbody.useGravity = false;
			bolinha.rigidbody.isKinematic = true;
		}

		if(pegou == verdadeiro)
		{
			// Holding is capped by temposegurando, which grows by 61 per second while tempo is at
			// least 3. At that rate the limit of 200 is reached after about 3.28 s, after which
			// the button is ignored and the ball drops.
			if(Input.GetButton("Fire1") && temposegurando <= 200 && soltarbola == false)
			{
				this.renderer.material.mainTexture = clicado;
				raio = cameramira.ScreenPointToRay (Input.mousePosition);
				pos = raio.GetPoint(Distance);
				bolinha.rigidbody.MovePosition(pos);
				tempo = 3.5f;	
				segurando = true;
			
				bolinha.rigidbody.useGravity = false;
				bolinha.rigidbody.isKinematic = true;

			}
			else
			{
				// The release countdown only runs while the ball is free. Grabbing it again resets
				// tempo to 3.5 s.
				tempo -= Time.deltaTime;
				this.renderer.material.mainTexture = nclicado;
				
				segurando = false;
			
				bolinha.rigidbody.useGravity = true;
				bolinha.rigidbody.isKinematic = false;

			}
			// Between tempo 3 and 3.5 (while held, or for 0.5 s after release) the ball is pushed
			// up and forward each step. Once tempo falls below 3, the hold budget and the forced
			// release are cleared.
			if(tempo >= 3)
			{
				temposegurando = temposegurando + 61 *Time.deltaTime;
				bolinha.rigidbody.AddForce(0, (350 *Time.deltaTime), (690 *Time.deltaTime));
				massa -=Time.deltaTime ;
			} 
			else
			{
				temposegurando = 0;
				soltarbola = false;
			}
		}
	}

	public virtual void OnGUI ()
	{
		
	}
	public virtual void Main (){}
}
