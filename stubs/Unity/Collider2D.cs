// Stand-in for UnityEngine's Collider2D and PolygonCollider2D (Unity engine, not available here): click targets, no physics.
namespace UnityEngine
{
    /// <summary>A 2D collider; enabled ones are click targets (Engine.Click).</summary>
    public class Collider2D : Behaviour
    {
        /// <summary>Trigger colliders report overlaps instead of colliding.</summary>
        public bool isTrigger { get; set; }
    }

    /// <summary>A polygon-shaped 2D collider.</summary>
    public class PolygonCollider2D : Collider2D { }
}
