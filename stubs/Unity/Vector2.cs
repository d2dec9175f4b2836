// Stand-in for UnityEngine's Vector2 (Unity engine, not available here).
using System;

namespace UnityEngine
{
    /// <summary>A 2D vector.</summary>
    [Serializable]
    public struct Vector2 : IEquatable<Vector2>
    {
        /// <summary>X component.</summary>
        public float x;
        /// <summary>Y component.</summary>
        public float y;

        /// <summary>Creates a vector.</summary>
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        /// <summary>(0,0).</summary>
        public static Vector2 zero => new Vector2(0f, 0f);
        /// <summary>(1,1).</summary>
        public static Vector2 one => new Vector2(1f, 1f);
        /// <summary>(0,1).</summary>
        public static Vector2 up => new Vector2(0f, 1f);
        /// <summary>(0,-1).</summary>
        public static Vector2 down => new Vector2(0f, -1f);
        /// <summary>(-1,0).</summary>
        public static Vector2 left => new Vector2(-1f, 0f);
        /// <summary>(1,0).</summary>
        public static Vector2 right => new Vector2(1f, 0f);

        /// <summary>Length.</summary>
        public float magnitude => MathF.Sqrt(x * x + y * y);
        /// <summary>Squared length.</summary>
        public float sqrMagnitude => x * x + y * y;
        /// <summary>Unit vector in the same direction (zero if too short).</summary>
        public Vector2 normalized { get { float m = magnitude; return m > 1e-5f ? new Vector2(x / m, y / m) : zero; } }

        /// <summary>Distance between two points.</summary>
        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
        /// <summary>Linear interpolation, t clamped to [0,1].</summary>
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) { t = Mathf.Clamp01(t); return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t); }
        /// <summary>Dot product.</summary>
        public static float Dot(Vector2 a, Vector2 b) => a.x * b.x + a.y * b.y;

        /// <summary>Sum.</summary>
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        /// <summary>Difference.</summary>
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        /// <summary>Negation.</summary>
        public static Vector2 operator -(Vector2 a) => new Vector2(-a.x, -a.y);
        /// <summary>Scaling.</summary>
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        /// <summary>Scaling.</summary>
        public static Vector2 operator *(float d, Vector2 a) => new Vector2(a.x * d, a.y * d);
        /// <summary>Division.</summary>
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
        /// <summary>Approximate equality, as Unity.</summary>
        public static bool operator ==(Vector2 a, Vector2 b) => (a - b).sqrMagnitude < 1e-10f;
        /// <summary>Approximate inequality, as Unity.</summary>
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);

        /// <summary>Drops z.</summary>
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        /// <summary>Adds z = 0.</summary>
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

        /// <inheritdoc/>
        public bool Equals(Vector2 other) => x.Equals(other.x) && y.Equals(other.y);
        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is Vector2 v && Equals(v);
        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(x, y);
        /// <inheritdoc/>
        public override string ToString() => $"({x:F2}, {y:F2})";
    }
}
