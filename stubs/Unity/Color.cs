// Stand-in for UnityEngine's Color (Unity engine, not available here).
using System;

namespace UnityEngine
{
    /// <summary>An RGBA colour with float components.</summary>
    [Serializable]
    public struct Color
    {
        /// <summary>Red, green, blue, alpha.</summary>
        public float r, g, b, a;

        /// <summary>Creates a colour.</summary>
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        /// <summary>Creates an opaque colour.</summary>
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }

        /// <summary>Opaque black.</summary>
        public static Color black => new Color(0f, 0f, 0f, 1f);
        /// <summary>Opaque white.</summary>
        public static Color white => new Color(1f, 1f, 1f, 1f);
        /// <summary>Fully transparent.</summary>
        public static Color clear => new Color(0f, 0f, 0f, 0f);

        /// <inheritdoc/>
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }
}
