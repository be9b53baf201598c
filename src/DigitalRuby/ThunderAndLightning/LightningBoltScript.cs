/*
 * Declares a two-option quality enum and two serializable minimum/maximum pairs, one of ints and
 * one of floats, none with logic of its own.
 */
using System;
using UnityEngine;

namespace DigitalRuby.ThunderAndLightning
{
    public enum LightningBoltQualitySetting
    {
        UseScript,
        LimitToQualitySetting
    }

    /// <summary>
    /// Serializable so Unity can store and edit the pair as one field; nothing here checks that
    /// Minimum is at most Maximum.
    /// </summary>
    [System.Serializable]
    public struct RangeOfIntegers
    {
        /// <summary>
        /// Min
        /// </summary>
        public int Minimum;

        /// <summary>
        /// Max
        /// </summary>
        public int Maximum;
    }

    [System.Serializable]
    public struct RangeOfFloats
    {
        /// <summary>
        /// Min
        /// </summary>
        public float Minimum;

        /// <summary>
        /// Max
        /// </summary>
        public float Maximum;
    }
}
