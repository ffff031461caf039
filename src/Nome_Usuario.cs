/*
 * Loads the player name at start and saves it every frame. A name under two characters, including
 * an empty one from a missing key, becomes "Anonimo".
 */
using UnityEngine;
using System;

[System.Serializable]
public class Nome_Usuario : MonoBehaviour
{

	public string PNomeUsuario;
	
	[NonSerialized] static public string NomeUsuario;

	public void Start () 
	{
 		NomeUsuario = PlayerPrefs.GetString ("NomeUsuario");
	}

	public void Update () 
	{
		PlayerPrefs.SetString ("NomeUsuario", NomeUsuario);
		if(NomeUsuario.Length < 2)
			NomeUsuario = "Anonimo";
	}
}
