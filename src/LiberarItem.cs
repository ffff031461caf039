using UnityEngine;

// NivelPub: how many shop items videos have unlocked.
[System.Serializable]
public class LiberarItem : MonoBehaviour
{
	public static int NivelPub;
}
