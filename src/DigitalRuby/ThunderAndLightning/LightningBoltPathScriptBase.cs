using System;

using UnityEngine;
using UnityEngine.Rendering;

using Random = System.Random;

namespace DigitalRuby.ThunderAndLightning
{
    /// <summary>
    /// Simple script that allows you to follow path points (empty game objects) with a lightning bolt
    /// </summary>
    public abstract class LightningBoltPathScriptBase : LightningBoltPrefabScriptBase
    {
        /// <summary>
        /// The path for the lightning
        /// </summary>
        [ReorderableList("The game objects to follow for the lightning path")]
        public ReorderableList_GameObject LightningPath;
    }
}
