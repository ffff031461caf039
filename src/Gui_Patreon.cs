/*
 * Draws the site popup with Unity's immediate-mode GUI whenever the static popapsite flag is set.
 * Cutucada sets that flag, and both buttons clear it, the first after opening a web page.
 */
using UnityEngine;

[System.Serializable]
public class Gui_Patreon : MonoBehaviour {

	public GUISkin inicial;
	public GUISkin prosite;
	public GUISkin propatreon;

	public static bool aparecerRank;

	public static bool popapsite; 
	public static bool popappatreon;

	public Gui_Patreon() {}

	public virtual void Start () 
	{
		aparecerRank = true;	
	}

	public virtual void Update () 
	{}

	public virtual void OnGUI(){
		
		// Scales all GUI coordinates from ScalarGui's standard resolution to the actual screen, so
		// the rects below are written in that reference space.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / ScalarGui.standardResolutionX, Screen.height / ScalarGui.standardResolutionY, 1));


		bool verdadeiro = true;

		if (popapsite == verdadeiro) 
		{
			GUI.skin = prosite;			

			GUI.Box(new Rect(275, 35, 260, 260), "");

			if(GUI.Button(new Rect(350, 228, 80, 35), "")){
				Application.OpenURL("http://www.catgame.example/");
				popapsite = false;
				aparecerRank = false;
			}
				
			if(GUI.Button(new Rect(442, 228, 60, 35), "")){
			
				popapsite = false;
				aparecerRank = false;
				
				
			}
			
		}

		

		
	}
	public virtual void Main (){}
}
