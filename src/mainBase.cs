using UnityEngine;

/// <summary>
/// The base the enemies march on, on the object tagged "base".
/// </summary>
public class mainBase : MonoBehaviour {
	public int health;
}
