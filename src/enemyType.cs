using UnityEngine;

/// <summary>
/// Four enemy categories, Slow through Boss, valued 0 to 3 in order.
/// </summary>
public enum enemyType
{
	Slow,
	Medium,
	Fast,
	Boss
}
