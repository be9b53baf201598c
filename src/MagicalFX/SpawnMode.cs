/*
 * Two spawn choices, Static and OnDirection, valued 0 and 1.
 */
using UnityEngine;

namespace MagicalFX
{
    public enum SpawnMode { Static, OnDirection }
}
