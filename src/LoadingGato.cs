/*
 * Sets landscape-left orientation, then requests the "Inicio" scene on every Update.
 */
using UnityEngine;
using System;

[System.Serializable]
public class LoadingGato : MonoBehaviour
{
	

	public void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	public void Update () 
	{
			Application.LoadLevel("Inicio");
	}
	
}
