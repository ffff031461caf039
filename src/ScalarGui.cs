using UnityEngine;

// The GUI's design size: the OnGUI rects fit 800 x 480, and GUI.matrix scales it to the screen.
[System.Serializable]
public class ScalarGui : MonoBehaviour
{
	public static float standardResolutionX = 800;
	public static float standardResolutionY = 480;
}
