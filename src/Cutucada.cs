/*
 * Turns mouse clicks on scene objects into commands for the cat. Each object carries this
 * component with one of its bool flags set to say what it is, such as bowl, water, bed, shop or
 * floor. OnMouseOver, on Fire1 press, writes IA_gato's static flags, which IA_gato.Update then
 * acts on. Update recomputes the shared click flag as "cat is busy", and most commands are
 * accepted only while it is false. Every click is ignored while the welcome popup, the shop or the
 * site popup is open.
 */
using UnityEngine;

[System.Serializable]
public class Cutucada : MonoBehaviour {

	public bool pata;
	public bool pataorelha;
	public bool plano;
	public bool planon;
	public bool prato;
	public bool agua;
	public bool inicio;
	public bool cama;
	public bool loja;
	public bool status;
	public bool arranhador;

	public static bool click;
	
	public bool Site;

	public Cutucada() {}

	public virtual void Start () 
	{}

	/// <summary>
	/// click is static, so every instance writes the same value each frame and all instances read
	/// it.
	/// </summary>
	public virtual void Update () 
	{
		bool verdadeiro = true;
		if(IA_gato.deitado == verdadeiro || IA_gato.dormindo == verdadeiro || IA_gato.deitar == verdadeiro || IA_gato.beber == verdadeiro || IA_gato.chamando == verdadeiro || IA_gato.clicoupata == verdadeiro || IA_gato.comer == verdadeiro || IA_gato.chamou == verdadeiro || IA_gato.brincarB == verdadeiro || IA_gato.arranhar == verdadeiro)
			click = true;
		else
			click = false;
	}

	public virtual void OnMouseOver()
	{
		bool verdadeiro = true;
	
		if(!PopAppGato.bemvindo & !Loja.loja & !Gui_Patreon.popapsite)
		{
			// A floor click bypasses the busy check when the cat is lying, sitting or sleeping. It
			// wakes the cat, clears those states and closes the shop, so the walk to the clicked
			// point can start.
			if(IA_gato.deitado == verdadeiro || IA_gato.sentado == verdadeiro || IA_gato.dormindo == verdadeiro)
				if(plano == verdadeiro)
			{
				if(Input.GetButtonDown("Fire1"))
				{
					IA_gato.clicouplano = true;
					
					IA_gato.deitado = false;
					IA_gato.dormindo = false;
					IA_gato.sentado = false;
					
					Loja.loja = false;
					
				}
			}
			
			if(click == false)
			{
				if(inicio == verdadeiro)
				{
					if(Input.GetButtonDown("Fire1"))
					{
						IA_gato.chamando = true;
					}
				}
				
				if(arranhador == verdadeiro)
				{
					if(Input.GetButtonDown("Fire1"))
					{
						IA_gato.arranhar = true;
						IA_gato.sentado = false;
					}
				}
				
				// clicouplano makes IA_gato walk the cat to the point clicked on the floor. An
				// object marked planon cancels that instead.
				if(plano == verdadeiro)
				{
					if(Input.GetButtonDown("Fire1"))
					{
						IA_gato.clicouplano = true;
					}
				}
				if(planon == verdadeiro)
				{
					if(Input.GetButtonDown("Fire1"))
					{
						IA_gato.clicouplano = false;
					}
				} 
				
				// The bed sends the cat walking there. On arrival IA_gato sets deitado with a 3 s
				// timer, after which the cat sleeps.
				if(cama == verdadeiro)
				{
					if(Input.GetButtonDown("Fire1"))
					{
						
						IA_gato.deitar = true;
						IA_gato.cInicio = false;
						IA_gato.sentado = false;
						
						IA_gato.tempocutucada = 5;
						
					}
				} 
				
				if(prato == verdadeiro)
				{
					// Food and water clicks are ignored while the status panel or shop is open or
					// the cat sleeps.
					if(Status.status == false & Loja.loja == false & IA_gato.dormindo == false)
						if(Input.GetButtonDown("Fire1"))
					{
							IA_gato.comer = true;
							IA_gato.cInicio = false;	
							IA_gato.sentado = false;
					}
				} 
				
				if(agua == verdadeiro)
				{
					if(Status.status == false & Loja.loja == false & IA_gato.dormindo == false)
						if(Input.GetButtonDown("Fire1"))
					{
						
									IA_gato.beber = true;
									IA_gato.cInicio = false;
									IA_gato.sentado = false;
					}
				} 
				
				// The paw plays animation 8 for 3.9 s of the shared timer, and not while the cat
				// is at the post or start point (chamou).
				if(pata == verdadeiro)
				{
					if(IA_gato.chamou == false)
						if(Input.GetButtonDown("Fire1"))
					{
					
								
												IA_gato.clicoupata = true;
												
												IA_gato.tempocutucada = 3.9f;
					}
					
				} 
				// The ear-paw click plays animation 7 for 1.9 s.
				if(Input.GetButtonDown("Fire1"))
					if(pataorelha == verdadeiro)
				{
					
					
								
									IA_gato.clicoupataorelha = true;
													
									IA_gato.tempocutucada = 1.9f;
									
									Debug.Log("clicoupatinha");
				}
				
				// Opening the shop also sends the cat home.
				if(Loja.loja == false)
					if(loja == verdadeiro)
				{
					if(Input.GetButtonDown("Fire1"))
					{
						
						Loja.loja = true;
						IA_gato.cInicio = true;
						Debug.Log("clicou");
					}
				} 
				// While the status panel is open, a click on any object with this component closes
				// it, because this branch does not check the status flag.
				if(Status.status == false)
				{
					if(status == verdadeiro)
					{
						if(Input.GetButtonDown("Fire1"))
						{
							Status.status = true;
							IA_gato.cInicio = true;
						}
					}
				}
				else
				{
					if(Input.GetButtonDown("Fire1"))
						Status.status = false;
				}
			}
			
			// A click after the cat reaches the scratching post or start point sets chamando beside
			// chamou: the end animation plays until the 1.9 timer, counted down twice a frame, clears
			// both, and cInicio takes the cat home (at the start point it sits at once, in Idle03).
			if(IA_gato.chamou == verdadeiro)
				if(Input.GetButtonDown("Fire1"))
			{
				
				
				IA_gato.chamando = true;
				IA_gato.chamou = true;
				IA_gato.cInicio = true;
				IA_gato.tempocutucada = 1.9f;
				
				
				
			}
			
			// The site object ignores the busy check and opens the site popup drawn by
			// Gui_Patreon.
			if(Site == verdadeiro)
			{
				if(Input.GetButtonDown("Fire1"))
				{
					Gui_Patreon.aparecerRank = true;
					Gui_Patreon.popapsite = true;
					 
				}
			}
		
		}
	}
	public virtual void Main (){}
}
