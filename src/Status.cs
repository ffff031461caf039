using UnityEngine;

// The status panel: status is true while it is open.
[System.Serializable]
public class Status : MonoBehaviour
{
	public static bool status;
}
