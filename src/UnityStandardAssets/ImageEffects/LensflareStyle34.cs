/*
 * Three lens flare styles pinned to the values 0, 1 and 2.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public enum LensflareStyle34 {
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	}
}
