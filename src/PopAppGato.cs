using UnityEngine;

// The welcome popup: bemvindo is true while it is open.
[System.Serializable]
public class PopAppGato : MonoBehaviour
{
	public static bool bemvindo;
}
