using UnityEngine;

// The player's login.
[System.Serializable]
public class SistemaNick : MonoBehaviour
{
	public static string Login;
}
