/*
 * On a Fire1 press while the pointer is over this object, acts only if bola is set, the ball is
 * not already taken, and PopAppGato.bemvindo, Loja.loja, Status.status and Cutucada.click are all
 * false. It then marks Bolinha.pegou and switches IA_gato to ball play.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PegarBola : MonoBehaviour {

 	public bool bola;

 	public bool disco;
	public void Start () 
	{	
	}

	public void Update () 
	{	
	}
	 
	 public void OnMouseOver () 
	 {
	 	bool verdadeiro = true;
	 	
	 	if(PopAppGato.bemvindo == false && Loja.loja == false && Status.status == false && Cutucada.click == false && bola == verdadeiro && 
		 		Bolinha.pegou == false && Input.GetButtonDown("Fire1"))
		 {
			IA_gato.cInicio = false;
			IA_gato.sentado = false;
			Bolinha.pegou = verdadeiro;
			IA_gato.brincarB = verdadeiro;
			Debug.Log("bola");
		 }
	 }
}
