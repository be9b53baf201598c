using UnityEngine;

/// <summary>
/// The player's money, on the object tagged "gold".
/// </summary>
public class gold : MonoBehaviour {
	public int g;
}
