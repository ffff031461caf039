using UnityEngine;

// What the shop's items set: the cat's kind, its bow and its hat.
[System.Serializable]
public class compraveis : MonoBehaviour
{
	public static int especie;
	public static int laco;
	public static int chapeu;
}
