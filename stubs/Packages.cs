// Stands in for pieces of other packages that src/ uses and does not hold:
// the standard assets' camera image effects (a renderer's part: they hold their settings and draw nothing),
// the ThunderAndLightning lightning renderer (draws nothing, counts the bolts it was asked for),
// and the MagicalFX effects package's FX_SpawnDirection.
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class BloomOptimized : MonoBehaviour { public float intensity = 0.75f; }
	public class Antialiasing : MonoBehaviour { }
	public class VignetteAndChromaticAberration : MonoBehaviour { }
	public class EdgeDetection : MonoBehaviour { }
	public class DepthOfField : MonoBehaviour { }
	public class CameraMotionBlur : MonoBehaviour { }
}

namespace DigitalRuby.ThunderAndLightning
{
	[AttributeUsage (AttributeTargets.Field)]
	public class ReorderableListAttribute : Attribute { public ReorderableListAttribute (string tooltip) { } }

	[Serializable]
	public class ReorderableList_GameObject { public System.Collections.Generic.List<GameObject> List = new System.Collections.Generic.List<GameObject> (); }

	public class LightningBoltPrefabScriptBase : MonoBehaviour { }

	public class LightningBoltPrefabScript : LightningBoltPrefabScriptBase
	{
		/// <summary>How many bolts this script was asked to draw.</summary>
		public int TriggerCount { get; private set; }
		public void Trigger () { TriggerCount++; }
	}
}

namespace MagicalFX
{
	public class FX_SpawnDirection : MonoBehaviour { public int Number; }
}

namespace UnityEngine.Rendering { public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly } }
namespace UnityEngine.EventSystems { public class EventSystem : MonoBehaviour { } }
