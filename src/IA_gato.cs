/*
 * Runs the cat each frame from static flags that Cutucada, Bolinha and ColidirComBola set. A flag
 * picks a target (bowl, water, bed, scratching post, start point, ball or floor point). Update
 * turns the cat toward it, translates it forward, and on arrival within rminF on x and z flips the
 * flags to the next state. The static countdown tempocutucada times those states, and at zero most
 * action flags reset. The integer animacao picks the clip; because Update assigns it many times
 * per frame, the last assignment wins, so the order of the blocks matters.
 */
using UnityEngine;

[System.Serializable]
public class IA_gato : MonoBehaviour {

	public int smooth;
	private Vector3 targetPosition;
	public float speed;
	public Vector3 dir;
	public float dist;
	public float move;
	public bool entrou;

	public static bool comendo;

	public static bool chamou;
	public static bool arranhar;
	public static bool dormindo;
	public static bool deitado;
	public static bool play;
	
	public static bool deitar;
	public static bool clicoupata;
	public static bool clicoupataorelha;
	public static bool clicouplano;
	public static bool cInicio;
	public static bool sentado;
	public static bool chamando;
	
	public GameObject comidaRacao;
	public GameObject comidaAgua;
	public GameObject arranhador;
	public GameObject cama;
	public GameObject inicio;
	public int animacao;
	
	public static float fome;
	
	public GameObject[] andar;
	public GameObject esquerda;
	public GameObject direita;
	public GameObject casa;
	public GameObject Ocamera;
	public float TAndar = 3.5f;
	public int RAndar = 5;
	
	public bool cutucada;
	public static float tempocutucada;
	
	public int Randomcutucada;
	
	
	public static bool brincar;
	
	public GameObject bolinha;
	public static bool brincarB;
	
	public GameObject disco;
	public static bool brincarD;
	
	public static bool Pdireita;
	public static bool Pesquerda;
	public static bool ROTACAO;
	
	public static bool Mdireita;
	public static bool Mesquerda;

	public static bool comer;
	public static bool beber;
	
	public static bool entendiado;
	public static bool relaxado;
	
	public float velFrent;
	public float velGirar;


	public Vector3 DistV;
	public Quaternion rotQ ;

	/// <summary>
	/// rmaxF, rmedF and rminF are half-widths of boxes on x and z. The cat walks toward a target
	/// only while the target is inside the 35 box, and counts as arrived inside the 0.1 box.
	/// </summary>
	public float rmaxF;
	public float rmedF;
	public float rminF;

	public bool seguir;

	public float tempoanimacao;
	
	public IA_gato() {}

	public virtual void Start () 
	{
		tempoanimacao = 5;
		entrou = true;
		speed = 0.1f;

		relaxado = true;
		tempocutucada = 1.7f;
		fome = 54;
		animacao = 2;

		seguir = true;

		rmaxF = 35;
		rmedF = 5;
		rminF = 0.1f;
	
	}
	
	public virtual void Update () 
	{
		bool verdadeiro = true;
		// Falls back to Idle03 when no action flag is set.
		if(entrou == verdadeiro & cutucada == false & clicoupata == false & clicoupataorelha == false & comer == false & beber == false & deitar == false & deitado == false & cInicio == false & chamando == false & chamou == false & brincarB == false & Bolinha.segurando == false & play == false & arranhar == false)
			animacao = 2;

		// Click-to-move runs only when the cat is in none of these states, sentado included.
		if(clicoupata == false & clicoupataorelha == false & comer == false & deitar == false & deitado == false & cInicio == false & sentado == false & chamando == false & chamou == false & brincarB == false & Bolinha.segurando == false & play == false & beber == false & arranhar == false)
		{
			if(clicouplano == verdadeiro)
			{

				
				if(Input.GetKeyDown(KeyCode.Mouse0))
				{
					entrou = false;
					smooth = 1;
					
					// The click ray is cut with a horizontal plane through the cat, so the target
					// keeps the cat's height. If the ray misses the plane, the previous target is
					// kept.
					Plane playerPlane = new Plane(Vector3.up, transform.position);
					
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					
					
					float hitdist = 0.0f;
					
					if (playerPlane.Raycast (ray, out hitdist)) 
					{
						targetPosition = ray.GetPoint(hitdist);
						
						Quaternion targetRotation = Quaternion.LookRotation(targetPosition - transform.position);
						
						
						transform.rotation = targetRotation;
						

					}
				}
			
		
		
     	}
			
			
		
		dir = targetPosition - transform.position;
		dist = dir.magnitude;
		move = speed * Time.deltaTime;
		 

		 
		// Steps toward targetPosition and snaps onto it once it is within one step.
		if (dist > move) 
		{
		  transform.position = transform.position + dir.normalized * move;
		}
		 else 
		 {
		  transform.position = targetPosition;
		 }
			
		transform.position += (targetPosition - transform.position).normalized * speed * Time.deltaTime ;
		// Distance picks the gait, and the speed set here applies from the next frame. From 0.5 up
		// the cat gallops at 0.5. From 0.01 to 0.5 it walks at 0.3 and rolls Randomcutucada from 1
		// to 3 (the upper bound is exclusive). Below 0.01, after a click, that roll becomes the
		// animation and the move request is cleared.
		if(dist >= 0.5f)
		{
			speed = 0.5f;
			animacao = 13;	
		}	
		else if(dist >= 0.01f)
		{
			Randomcutucada = Random.Range(1, 4);
			speed = 0.3f;
			animacao = 4;
			
		}
		else if(entrou == false)
		{
			animacao = Randomcutucada;
			clicouplano = false;

		}
	}
		
		if(brincarB == verdadeiro || brincarD == verdadeiro)
			brincar = true;
		else
			brincar = false;
		
			// Maps animacao to a clip name; 9 and 10 both play "eating". Nothing plays while
			// ROTACAO is set.
			if(ROTACAO == false)
			{
				
				
				
				if(animacao == 1)
				{
					animation.CrossFade ("Idle02"); 
			
				}
		
				if(animacao == 2)
				{
					animation.CrossFade ("Idle03"); 
			
				}	
		
				if(animacao == 3)
				{
					animation.CrossFade ("Idle01"); 
			
				}
   
				if(animacao == 4)
				{
					animation.CrossFade ("Tarsus");
			
				}
		
				if(animacao == 5)
				{
					animation.CrossFade ("Attack02");
				
				}
		
				if(animacao == 6)
				{
					animation.CrossFade ("Attack01");
				
				}				
		
				if(animacao == 7)
				{
				
					animation.CrossFade ("B_picks");
				
				}
				
				if(animacao == 8)
				{
					animation.CrossFade ("B_wash");
				
				}
				
				if(animacao == 9)
				{
					animation.CrossFade ("eating");
				
				}
				if(animacao == 10)
				{
					animation.CrossFade ("eating");
				
				}
				
				if(animacao == 11)
				{
					animation.CrossFade ("End Eating");
				}
				
				if(animacao == 12)
				{
					animation.CrossFade ("B_cry");
				
				}
				if(animacao == 13)
				{
					animation.CrossFade ("Gallop");
				}
				if(animacao == 14)
				{
					animation.CrossFade ("A_nail_pole_start");
				}
				
				if(animacao == 15)
				{
					animation.CrossFade ("A_nail_pole_idle");
				}
				
				if(animacao == 16)
				{
					animation.CrossFade ("A_nail_pole_end");
				}
				
				if(animacao == 17)
				{
					animation.CrossFade("C_sleep");
				}
				
				if(animacao == 18)
				{
					animation.CrossFade("D_idle");
				}
				if(animacao == 19)
				{
					animation.CrossFade("E_idle");
				}
			}
		
	
		// DistV points from the target to the cat, so LookRotation faces away from the target. The
		// +180 below turns the cat toward it. If several flags are set, the last matching block
		// sets DistV.
		if(brincarB == verdadeiro)
		{
			DistV = transform.position - bolinha.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
			
		};
		
		if(cInicio == verdadeiro || chamando == verdadeiro)
		{
			DistV = transform.position - inicio.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		};
		
		if(arranhar == verdadeiro)
		{
			DistV = transform.position - arranhador.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		};
			
			if(deitar == verdadeiro)
		{
			DistV = transform.position - cama.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		};
		
		if(comer == verdadeiro)
		{
			DistV = transform.position - comidaRacao.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		};
		
		if(beber == verdadeiro)
		{
			DistV = transform.position - comidaAgua.transform.position;
			rotQ = Quaternion.LookRotation(DistV);
		};
			
			
		
		if(comer == verdadeiro || deitar == verdadeiro || cInicio == verdadeiro || chamando == verdadeiro || brincarB == verdadeiro || beber == verdadeiro || arranhar == verdadeiro)
		{
		
		// Only the yaw is replaced; the cat's x and z tilt are kept.
		Quaternion rotacaoInicial  = transform.rotation;
		Vector3 eulerRotacaoInicial = rotacaoInicial.eulerAngles;
		
		eulerRotacaoInicial.y = rotQ.eulerAngles.y +180;
		rotacaoInicial.eulerAngles = eulerRotacaoInicial;
		transform.rotation = rotacaoInicial;
		
		};
		
		// && binds tighter than ||, so each of comer and beber is checked together with comendo.
		// Outside the 0.1 box the cat walks (animation 4). Inside it eating starts: clip 9 with a
		// 13 s timer.
		if(comer == verdadeiro && comendo == false || beber == verdadeiro && comendo == false)
		{
			if (DistV.x > rminF | DistV.x < -rminF | DistV.z > rminF | DistV.z < -rminF )
			{
				animacao = 4;
			}
			else
			{
				comendo = true;
				
				animacao = 9;
				tempocutucada = 13;
			}
			
			if (DistV.x <= rmaxF & DistV.x >= -rmaxF & DistV.z <= rmaxF & DistV.z >= -rmaxF )
			{
				// Beyond the 35 box the cat does not move, and Randomcutucada is set to 9 instead.
				transform.Translate(0, 0, 0.4f * Time.deltaTime);
			}
			else
			{
				Randomcutucada = 9;
			}
			
		}
		
		
		// Arriving at the bed sets deitado with 3 s. When the timer reaches zero, the dormindo
		// check further down runs before the general reset that reloads the timer to 5, so the cat
		// falls asleep in that same frame.
		if(deitar == verdadeiro)
		{
			if (DistV.x <= rminF & DistV.x >= -rminF & DistV.z <= rminF & DistV.z >= -rminF )
			{
				deitado = true;
				deitar = false;
				
				tempocutucada = 3;


			}
			
			if (DistV.x <= rmaxF & DistV.x >= -rmaxF & DistV.z <= rmaxF & DistV.z >= -rmaxF )
			{
				animacao = 4;
				transform.Translate(0, 0, 0.4f * Time.deltaTime);
			}
			
			
		}
		
		// Arriving home sets sentado, which forces Idle03 near the end of Update.
		if(cInicio == verdadeiro)
		{	
			if (DistV.x <= rminF & DistV.x >= -rminF & DistV.z <= rminF & DistV.z >= -rminF )
			{
				cInicio = false;
				
				sentado = true;
			}
			
			if (DistV.x <= rmaxF & DistV.x >= -rmaxF & DistV.z <= rmaxF & DistV.z >= -rmaxF )
			{
				animacao = 4;
				transform.Translate(0, 0, 0.3f * Time.deltaTime);
			}
			
		}
		
				
		// Arriving at the start point or the post sets chamou with 1.3 s. Clip 14 then plays until
		// the timer drops below 0.1, about 1.2 s later, and after that the timer stops and loop
		// clip 15 holds until the next click.
		if(chamando == verdadeiro && chamou == false || arranhar == verdadeiro && chamou == false)
		{

			if (DistV.x <= rminF & DistV.x >= -rminF & DistV.z <= rminF & DistV.z >= -rminF )
			{
				chamando = false;
				arranhar = false;
				chamou = true;
				
				tempocutucada = 1.3f;
			}

			if (DistV.x <= rmaxF & DistV.x >= -rmaxF & DistV.z <= rmaxF & DistV.z >= -rmaxF )
			{
				animacao = 4;
				transform.Translate(0, 0, 0.3f * Time.deltaTime);
			}

		}
		
		
		// For a ball on the floor, the cat attacks it (clip 5) inside the 0.1 box and gallops
		// toward it inside the 35 box.
		if(brincarB == verdadeiro)
		{
			if(Bolinha.segurando	 == false & play == false)
			{
				if (DistV.x <= rminF & DistV.x >= -rminF & DistV.z <= rminF & DistV.z >= -rminF )
				{
					animacao = 5;
					Debug.Log("brincar false");
				}
				else if (DistV.x <= rmaxF & DistV.x >= -rmaxF & DistV.z <= rmaxF & DistV.z >= -rmaxF )
				{
					animacao = 13;
					transform.Translate(0, 0, 0.5f * Time.deltaTime);
				}
			}	
		
		};
			// For a ball held by the player, the cat walks toward it. On reaching it the cat
			// starts play with a 1 s timer and takes the ball from the player by clearing
			// segurando.
			if(brincarB == verdadeiro && Bolinha.segurando == verdadeiro & play == false)
			{
 
				
				if (DistV.x <= rmaxF & DistV.x >= -rmaxF & DistV.z <= rmaxF & DistV.z >= -rmaxF )
				{
						animacao = 4;
						transform.Translate(0, 0, 0.3f * Time.deltaTime);
				}
			
				if (DistV.x <= rminF & DistV.x >= -rminF & DistV.z <= rminF & DistV.z >= -rminF )
				{
					play = true;
					Bolinha.segurando	 = false;
					tempocutucada = 1;
					Debug.Log("animacao play");
				}
				
			};
			
		// A poke on the cat plays the 6 or 7 rolled in OnMouseOver for the 1.7 s it set.
		if(cutucada == verdadeiro)
		{
			
			
			animacao = Randomcutucada;
			
			tempocutucada -= Time.deltaTime;
		}
 		if(chamou == verdadeiro)
		{
			
			if(tempocutucada >= 0.1f)
			{
				
				animacao = 14;
				
				tempocutucada -= Time.deltaTime;

			}
			
			else
			{

				animacao = 15;
			}
		}

		if(chamando == verdadeiro && chamou == verdadeiro)
		{
			animacao = 16;
			tempocutucada -= Time.deltaTime;
		}
		
		if(clicoupata == verdadeiro)
		{
			animacao = 8;
		
			tempocutucada -= Time.deltaTime ;
			
		}
		if(clicoupataorelha == verdadeiro)
		{
			animacao = 7;
			tempocutucada -= Time.deltaTime;
			Debug.Log("clicoumesmo");
		}
		
		
		if(comendo == verdadeiro)
		{
			tempocutucada -= Time.deltaTime;
		}
			
		
		if(deitado == verdadeiro)
		{
			
			animacao = 3;
			tempocutucada -= Time.deltaTime;
		}
		
		if(dormindo == verdadeiro)
		{
			animacao = 17;
		}
		
			if(deitado == verdadeiro && tempocutucada <= 0)
				{
					
					dormindo  = true;
				}
		
		

		if(play == verdadeiro)
		{
			animacao = 6;
			tempocutucada -= Time.deltaTime;
		}
		
		// When the play timer runs out, Bolinha is made to drop the ball. This check comes before
		// the reset below clears play.
		if(play == verdadeiro && tempocutucada <= 0)
		{
			Bolinha.soltarbola = true;
		}
		
		if(comendo == verdadeiro && tempocutucada <= 0)
		{
			comendo = false;
			cInicio = true;
		}

		// The general reset does not clear deitar, deitado, dormindo, cInicio, sentado, arranhar,
		// brincarB or clicouplano; other code ends those states.
		if(tempocutucada <= 0)
		{
			cutucada = false;
			clicoupata = false;
			clicoupataorelha = false;
			entrou = true;
			comendo = false;
			comer = false;
			beber = false;
			chamou = false;
			chamando = false;
			play = false;
			tempocutucada = 5;
		}
		
		if(sentado == verdadeiro)
		{
			animacao = 2;
		}
		
		// tempoanimacao is a second timer that chains clips, and it is not reset when animacao
		// changes. From 5, clip 3 switches Randomcutucada to 6 after 2.78 s, clip 1 switches it to
		// 2 after 3.2 s, clip 6 switches it to 2 after 2.81 s, and clip 9 moves to 10 after 0.68
		// s.
		if(animacao == 3 || animacao == 1 || animacao == 6 || animacao == 9)
		{
			tempoanimacao -= Time.deltaTime;
		}
		
		if(animacao == 3)
		{
			if(tempoanimacao <= 2.22f)
			{
				tempoanimacao = 5;
				
				Randomcutucada = 6;
			}	
			
		}
		
		
		if(animacao == 1)
		{
			if(tempoanimacao <= 1.8f)
			{
				tempoanimacao = 5;
				
				Randomcutucada = 2;
			}	
			
		}
		
		if(animacao == 6)
		{
			if(tempoanimacao <= 2.19f)
			{
				tempoanimacao = 5;
				
				Randomcutucada = 2;
			}	
			
		}
		
		if(animacao == 9)
		{
			if(tempoanimacao <= 4.32f)
			{
				tempoanimacao = 5;
				animacao = 10;
			}	
			
		}

	}
	
	public virtual void OnMouseOver () 
	{
			// A click on the cat itself starts a 1.7 s poke using animation 6 or 7, but only when
			// Cutucada reports the cat is not busy.
			if(Input.GetButtonDown("Fire1") & Cutucada.click == false)
			{
				cutucada = true;
				tempocutucada = 1.7f;
				Randomcutucada = Random.Range(6, 8);
				Debug.Log("cutucou aranha" + Randomcutucada);
				
			}
			
	}	
	public virtual void Main (){}
}
