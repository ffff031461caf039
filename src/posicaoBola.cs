using UnityEngine;

// The ball's timer, which a touch on a wall zeroes.
[System.Serializable]
public class posicaoBola : MonoBehaviour
{
	public static float tempo;
}
