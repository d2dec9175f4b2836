// Stand-in for the articy:draft Unity runtime's Transformation (articy runtime, not available here).
using System;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>The placement of a location object (pivot, rotation, translation, scale).</summary>
    [Serializable]
    public class Transformation
    {
        /// <summary>The pivot point.</summary>
        public Vector2 Pivot;

        /// <summary>The rotation in degrees.</summary>
        public float Rotation;

        /// <summary>The translation.</summary>
        public Vector2 Translation;

        /// <summary>The scale.</summary>
        public Vector2 Scale;
    }
}
