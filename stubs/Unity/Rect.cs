// Stand-in for UnityEngine's Rect and Bounds (Unity engine, not available here).
using System;

namespace UnityEngine
{
    /// <summary>A 2D rectangle.</summary>
    [Serializable]
    public struct Rect
    {
        /// <summary>Left, bottom, width and height.</summary>
        public float x, y, width, height;

        /// <summary>Creates a rectangle.</summary>
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        /// <summary>Lower-left corner.</summary>
        public Vector2 position => new Vector2(x, y);
        /// <summary>Width and height.</summary>
        public Vector2 size => new Vector2(width, height);
        /// <summary>Centre.</summary>
        public Vector2 center => new Vector2(x + width / 2f, y + height / 2f);
    }

    /// <summary>An axis-aligned box.</summary>
    [Serializable]
    public struct Bounds
    {
        /// <summary>Centre of the box.</summary>
        public Vector3 center;
        /// <summary>Half the size.</summary>
        public Vector3 extents;

        /// <summary>Creates a box from centre and size.</summary>
        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }

        /// <summary>Full size.</summary>
        public Vector3 size => extents * 2f;
        /// <summary>Minimum corner.</summary>
        public Vector3 min => center - extents;
        /// <summary>Maximum corner.</summary>
        public Vector3 max => center + extents;
    }
}
