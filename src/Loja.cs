/*
 * Draws the in-game shop as an IMGUI panel while the static flag loja is true, with a side menu
 * that switches pages by setting pagina. Item slots on pages 1 and 13 become clickable as
 * LiberarItem.NivelPub rises, and they write the picked item into compraveis. A lock texture
 * blinks over slots that are not yet unlocked. Update runs two timers, but only while the shop is
 * open: one toggles trava for the blinking locks, the other alternates the two caption strings.
 * Other scripts open the shop by setting Loja.loja, and the x button closes it.
 */
using UnityEngine;
using System;
	
[System.Serializable]
public class Loja : MonoBehaviour {

	/// <summary>
	/// Page number. Adding 10 selects a second page, so 3 becomes 13, and the arrow buttons move
	/// between the two. Starts at 5, the games page.
	/// </summary>
	public int pagina;
	
 	public GUISkin menum;
 	public GUISkin menudois;
 	public GUISkin pvip;
 	public GUISkin	Direita;
 	public GUISkin	Esquerda;
 	
 	public Texture mu;
 	public Texture md;
 	public Texture mt;
 	public Texture mq;
 	
 	public Texture tvip;
 	public Texture moldura;
 	
 	public Texture pufu;
 	public Texture pufd;
 	public Texture puft;
 	public Texture pufq;
 	public Texture pufc;
 	public Texture pufs;
 	
 	public Texture pdfu;
 	public Texture pdfd;
 	public Texture pdft;
 	public Texture pdfq;
 	public Texture pdfc;
 	public Texture pdfs;
 	
 	public Texture ptfu;
 	public Texture ptfd;
 	public Texture ptft;
 	public Texture ptfq;
 	public Texture ptfc;
 	public Texture ptfs;
 	
 	public Texture ptdfu;
 	public Texture ptdfd;
 	public Texture ptdft;
 	public Texture ptdfq;
 	public Texture ptdfc;
 	public Texture ptdfs;
 	
 	public Texture Cadeado;
 
 	/// <summary>
 	/// True while tempoT is at or above 14. It gates the lock overlays, which makes them blink.
 	/// </summary>
 	public bool trava;
 	public float tempoT;
 	
 	public Texture insentivo;
 	public float tempoCade;
 	
 	public Texture pqdfu;
 	
 	public GUISkin sairS;
 
 	/// <summary>
 	/// Open state of the shop, shared with other scripts. PegarBola checks it and ignores clicks
 	/// while the shop is open.
 	/// </summary>
 	[NonSerialized] static public bool loja;

	public void Start () 
	{
		pagina = 5;
		loja = false;
		// Starting values, which are also the values each timer resets to in Update.
		tempoT = 30;
		tempoCade = 15;
	}

	public void Update () 
	{
		bool verdadeiro = true;
		if(loja == verdadeiro)
		{
			// Timers advance only while the shop is open. When it is closed they hold their value,
			// and trava keeps whatever that value implies.
			tempoT -= Time.deltaTime *14 ;
			// tempoCade falls 5 per second from 15. It stays above 7 for the first 1.6 s, when the
			// caption is CadeadoL2, then shows CadeadoL1 until it reaches 0 at 3 s and resets.
			tempoCade -= Time.deltaTime*5;
		}
		// At 14 per second from 30, tempoT stays at or above 14 for about 1.14 s and then reaches
		// 0 about 1 s later. So the locks show for roughly 1.14 s and hide for roughly 1 s each
		// cycle.
		if(tempoT >= 14 )
		{
			trava = true;	
		}
		else
			trava = false;
		
		if(tempoT <= 0 )
			tempoT = 30;
			
		if(tempoCade <=0 )
			tempoCade = 15;
	}
	
 	public void OnGUI() 
 	{
 		// Scales every rect below from the ScalarGui reference resolution to the real screen, so
 		// the fixed coordinates are in reference units. This must precede the GUI calls in this
 		// pass.
 		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (Screen.width / ScalarGui.standardResolutionX, Screen.height / ScalarGui.standardResolutionY,1)); 
  		bool verdadeiro = true;
  		if(loja == verdadeiro)
  		{
  			GUI.skin = sairS;
			// Setting loja false here makes the check below fail, so the rest of the panel stops
			// drawing in this same pass.
			if(GUI.Button(new Rect(650,50,50,50),"x"))
				loja = false;

		}
		
		
		
		if(loja == verdadeiro)
		{
			if(pagina == 3)
			{
				GUI.skin = Direita;
				// Moves page 3 to page 13. The "<" check comes next, so page 13 gets its back
				// button in this same pass.
				if(GUI.Button(new Rect(660,110,80,80),">"))
				{
					pagina = pagina + 10;
				}
			}	
			
			if(pagina >= 10)
			{
				GUI.skin = Esquerda;
				if(GUI.Button(new Rect(660,110,80,80),"<"))
				{
					// Subtracts 10 from any page at or above 10, so 13 returns to 3.
					pagina = pagina - 10;
				}
			}	

			
			
			
				GUI.skin = menum;
				GUI.Box(new Rect(50,50,150,350),"");
			
			GUI.DrawTexture (new Rect(95,70,60,60),mu);
			// The texture is drawn first, and a button with an empty label on the same rect
			// catches the click.
			if(GUI.Button(new Rect(95,70,60,60),""))
				pagina = 1;
			
			if(pagina == 1)
			{
				 	// Each slot is clickable only once NivelPub reaches its number. Slots 1 to 3
				 	// set compraveis.especie and slots 4 to 6 set compraveis.laco to that number.
				 	// Example: NivelPub 4 enables slots 1 to 4.
				 	if(LiberarItem.NivelPub >= 1)
				{
 					if(GUI.Button(new Rect(225,70,100,90),""))
 						compraveis.especie = 1;
				}
				if(LiberarItem.NivelPub >= 2)
				{
 					if(GUI.Button(new Rect(375,60,100,90),""))
 						compraveis.especie = 2;
 				}
				if(LiberarItem.NivelPub >= 3)
				{
 					if(GUI.Button(new Rect(525,70,100,90),""))
 						compraveis.especie = 3;
 				}
 				if(LiberarItem.NivelPub >= 4)
				{
 					if(GUI.Button(new Rect(225,160,100,80),""))
 						compraveis.laco = 4;
 				}
 				if(LiberarItem.NivelPub >= 5)
				{
 					if(GUI.Button(new Rect(370,160,100,80),""))
 						compraveis.laco = 5;
 				}
 				if(LiberarItem.NivelPub >= 6)
				{
 					if(GUI.Button(new Rect(530,160,100,80),""))
 						compraveis.laco = 6;
 				}
			}
			if(pagina == 13)
			{
				 	// Same pattern for levels 7 to 12, all of which write compraveis.chapeu.
				 	if(LiberarItem.NivelPub >= 7)
				{
 					if(GUI.Button(new Rect(225,70,100,90),""))
 						compraveis.chapeu = 7;
				}
				if(LiberarItem.NivelPub >= 8)
				{
 					if(GUI.Button(new Rect(375,60,100,90),Idioma.amanha))
 						compraveis.chapeu = 8;
 				}
				if(LiberarItem.NivelPub >= 9)
				{
 					if(GUI.Button(new Rect(525,70,100,90),Idioma.breve))
 						compraveis.chapeu = 9;
 				}
 				if(LiberarItem.NivelPub >= 10)
				{
 					if(GUI.Button(new Rect(225,160,100,80),""))
 						compraveis.chapeu = 10;
 				}
 				if(LiberarItem.NivelPub >= 11)
				{
 					if(GUI.Button(new Rect(370,160,100,80),Idioma.amanha))
 						compraveis.chapeu = 11;
 				}
 				if(LiberarItem.NivelPub >= 12)
				{
 					if(GUI.Button(new Rect(530,160,100,80),Idioma.breve))
 						compraveis.chapeu = 12;
 				}
			}




			GUI.DrawTexture (new Rect(95,140,60,60),mq);
			if(GUI.Button(new Rect(95,140,60,60),""))
				pagina = 4;
			
			if(pagina == 4)
			{
 				if(GUI.Button(new Rect(225,70,100,90),""))
 				{
 					// Loads the scene at build index 3. The other five slots on this page only
 					// show Idioma.breve.
 					Application.LoadLevel(3);
				}
				GUI.Button(new Rect(375,60,100,90),Idioma.breve);
				GUI.Button(new Rect(525,70,100,90),Idioma.breve);
				GUI.Button(new Rect(225,160,100,80),Idioma.breve);
				GUI.Button(new Rect(370,160,100,80),Idioma.breve);
				GUI.Button(new Rect(530,160,100,80),Idioma.breve);
			}
	
		
			GUI.DrawTexture (new Rect(75,345,100,35),moldura);
			if(GUI.Button(new Rect(75,345,100,35),"Games"))
				pagina = 5;
			
			if(pagina == 5)
			{
				GUI.skin = pvip;
				GUI.Box(new Rect(200,50,450,200),"");
				
			}


			if(pagina == 1)
			{
				// These textures are drawn after the invisible buttons above, so they appear on
				// top while the buttons still take the clicks.
				GUI.DrawTexture(new Rect(225,70,100,90),pufu);
				GUI.DrawTexture(new Rect(375,60,100,90),pufd);
				GUI.DrawTexture(new Rect(525,70,100,90),puft);
				GUI.DrawTexture(new Rect(225,160,100,80),pufq);
				GUI.DrawTexture(new Rect(370,160,100,80),pufc);
				GUI.DrawTexture(new Rect(530,160,100,80),pufs);
			}
			if(pagina == 2)
			{
				GUI.DrawTexture(new Rect(225,70,100,90),pdfu);
				GUI.DrawTexture(new Rect(375,60,100,90),pdfd);
				GUI.DrawTexture(new Rect(525,70,100,90),pdft);
				GUI.DrawTexture(new Rect(225,160,100,80),pdfq);
				GUI.DrawTexture(new Rect(370,160,100,80),pdfc);
				GUI.DrawTexture(new Rect(530,160,100,80),pdfs);
			}
			if(pagina == 3)
			{
				GUI.DrawTexture(new Rect(319,250,200,45),insentivo);
				// The caption alternates with tempoCade and uses whichever skin was set last, here
				// menum.
				if(tempoCade <= 7)
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL1);
				else
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL2);
				
				GUI.DrawTexture(new Rect(225,70,100,90),ptfu);
				GUI.DrawTexture(new Rect(375,60,100,90),ptfd);
				GUI.DrawTexture(new Rect(525,70,100,90),ptft);
				GUI.DrawTexture(new Rect(225,160,100,80),ptfq);
				GUI.DrawTexture(new Rect(370,160,100,80),ptfc);
				GUI.DrawTexture(new Rect(530,160,100,80),ptfs);
			}
			if(pagina == 1)
			{
				GUI.skin = menudois;
				GUI.DrawTexture(new Rect(319,250,200,45),insentivo);
				if(tempoCade <= 7)
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL1);
				else
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL2);
				
				if(trava == verdadeiro)
				{
					// The locks use the same thresholds as the buttons: a slot shows the lock
					// while NivelPub is below its number, and == 0 serves for slot 1. Example:
					// NivelPub 3 locks slots 4, 5 and 6, which blink with trava.
					if(LiberarItem.NivelPub == 0)
						GUI.DrawTexture(new Rect(225,70,100,90),Cadeado);
					if(LiberarItem.NivelPub < 2)
						GUI.DrawTexture(new Rect(375,60,100,90),Cadeado);
					if(LiberarItem.NivelPub < 3)
						GUI.DrawTexture(new Rect(525,70,100,90),Cadeado);
					if(LiberarItem.NivelPub < 4)
						GUI.DrawTexture(new Rect(225,160,100,80),Cadeado);
					if(LiberarItem.NivelPub < 5)
						GUI.DrawTexture(new Rect(370,160,100,80),Cadeado);
					if(LiberarItem.NivelPub < 6)
						GUI.DrawTexture(new Rect(530,160,100,80),Cadeado);
						
				}
				
			}
			if(pagina == 4)
				GUI.DrawTexture(new Rect(225,70,100,90),pqdfu);
				
			if(pagina == 13)
			{
				GUI.skin = menudois;
				GUI.DrawTexture(new Rect(319,250,200,45),insentivo);
				if(tempoCade <= 7)
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL1);
				else
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL2);
				
				GUI.DrawTexture(new Rect(225,70,100,90),ptdfu);
				GUI.DrawTexture(new Rect(375,60,100,90),ptdfd);
				GUI.DrawTexture(new Rect(525,70,100,90),ptdft);
				GUI.DrawTexture(new Rect(225,160,100,80),ptdfq);
				GUI.DrawTexture(new Rect(370,160,100,80),ptdfc);
				GUI.DrawTexture(new Rect(530,160,100,80),ptdfs);
				
				if(trava == verdadeiro)
				{
					if(LiberarItem.NivelPub < 7)
						GUI.DrawTexture(new Rect(225,70,100,90),Cadeado);
					if(LiberarItem.NivelPub < 8)
						GUI.DrawTexture(new Rect(375,60,100,90),Cadeado);
					if(LiberarItem.NivelPub < 9)
						GUI.DrawTexture(new Rect(525,70,100,90),Cadeado);
					if(LiberarItem.NivelPub < 10)
						GUI.DrawTexture(new Rect(225,160,100,80),Cadeado);
					if(LiberarItem.NivelPub < 11)
						GUI.DrawTexture(new Rect(370,160,100,80),Cadeado);
					if(LiberarItem.NivelPub < 12)
						GUI.DrawTexture(new Rect(530,160,100,80),Cadeado);
				}
			}
			
			if(pagina == 5)
			{
				GUI.DrawTexture(new Rect(319,250,200,45),insentivo);
				if(tempoCade <= 7)
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL1);
				else
				GUI.Label(new Rect(319,250,200,45),""+Idioma.CadeadoL2);
				
				GUI.DrawTexture(new Rect(255,75,340,160),tvip);
				if(GUI.Button(new Rect(255,75,340,160),""+Idioma.maisjogos))
				{
					// Opens an external store page.
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
			}
			// Drawn last on every page except 5, so it lies over that page's content within its
			// rect.
			if(pagina != 5)
			{
				GUI.skin = menudois;
				GUI.Box(new Rect(200,50,450,200),"");
				
			}
				
		}
					
	}
}
