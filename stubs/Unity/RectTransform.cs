// Stand-in for UnityEngine's RectTransform (Unity engine, not available here): stored layout values.
namespace UnityEngine
{
    /// <summary>The Transform of a UI object.</summary>
    public sealed class RectTransform : Transform
    {
        /// <summary>Lower-left anchor.</summary>
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

        /// <summary>Upper-right anchor.</summary>
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        /// <summary>Size relative to the anchors (the size, with anchors together).</summary>
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        /// <summary>Pivot in normalized coordinates.</summary>
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        /// <summary>The rectangle in local space around the pivot.</summary>
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);
    }
}
