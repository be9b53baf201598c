/*
 * Three HDR bloom choices, Auto, On and Off, valued 0 to 2 by order.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public enum HDRBloomMode {
		Auto,
		On,
		Off,
	}
}
