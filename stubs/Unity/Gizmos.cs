// Stand-in for UnityEngine's Gizmos (Unity engine, not available here): editor drawing, nothing to do.
namespace UnityEngine
{
    /// <summary>Editor-only debug drawing (no-ops).</summary>
    public static class Gizmos
    {
        /// <summary>Drawing colour.</summary>
        public static Color color { get; set; }
        /// <summary>Draws a wire sphere (no-op).</summary>
        public static void DrawWireSphere(Vector3 center, float radius) { }
        /// <summary>Draws a sphere (no-op).</summary>
        public static void DrawSphere(Vector3 center, float radius) { }
        /// <summary>Draws a ray (no-op).</summary>
        public static void DrawRay(Vector3 from, Vector3 direction) { }
    }
}
