// Stand-in for UnityEngine's Mathf (Unity engine, not available here).
using System;

namespace UnityEngine
{
    /// <summary>Float maths helpers.</summary>
    public static class Mathf
    {
        /// <summary>Pi.</summary>
        public const float PI = MathF.PI;
        /// <summary>Degrees to radians factor.</summary>
        public const float Deg2Rad = MathF.PI / 180f;
        /// <summary>Radians to degrees factor.</summary>
        public const float Rad2Deg = 180f / MathF.PI;

        /// <summary>Clamps to [0,1].</summary>
        public static float Clamp01(float v) => v < 0f ? 0f : v > 1f ? 1f : v;
        /// <summary>Clamps to [min,max].</summary>
        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
        /// <summary>Clamps to [min,max].</summary>
        public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
        /// <summary>Interpolation with t clamped to [0,1].</summary>
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        /// <summary>Interpolation of angles in degrees along the shortest way.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float d = Repeat(b - a, 360f);
            if (d > 180f) d -= 360f;
            return a + d * Clamp01(t);
        }
        /// <summary>Wraps t into [0,length).</summary>
        public static float Repeat(float t, float length) => Clamp(t - MathF.Floor(t / length) * length, 0f, length);
        /// <summary>Absolute value.</summary>
        public static float Abs(float v) => Math.Abs(v);
        /// <summary>Absolute value.</summary>
        public static int Abs(int v) => Math.Abs(v);
        /// <summary>Larger value.</summary>
        public static float Max(float a, float b) => a > b ? a : b;
        /// <summary>Larger value.</summary>
        public static int Max(int a, int b) => a > b ? a : b;
        /// <summary>Smaller value.</summary>
        public static float Min(float a, float b) => a < b ? a : b;
        /// <summary>Smaller value.</summary>
        public static int Min(int a, int b) => a < b ? a : b;
    }
}
