using UnityEngine;

/// <summary>
/// The level's HUD, on the objects named "HudMain" and "HUDCanvas 1": the wave countdown and the main turret's panel.
/// </summary>
public class HUDScript : MonoBehaviour {
	public float secondsFL;
	public GameObject MainTurretPanel;
}
