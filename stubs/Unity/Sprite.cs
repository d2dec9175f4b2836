// Stand-in for UnityEngine's Sprite (Unity engine, not available here): size, pivot and pixels-per-unit, no pixels.
namespace UnityEngine
{
    /// <summary>A 2D image; here a blank placeholder with a size.</summary>
    public sealed class Sprite : Object
    {
        /// <summary>Area in the texture, in pixels.</summary>
        public Rect rect { get; private set; } = new Rect(0f, 0f, 100f, 100f);

        /// <summary>Pivot in pixels from the rect's lower-left corner.</summary>
        public Vector2 pivot { get; private set; } = new Vector2(50f, 50f);

        /// <summary>Pixels per world unit.</summary>
        public float pixelsPerUnit { get; private set; } = 100f;

        /// <summary>The texture, if any.</summary>
        public Texture2D texture { get; private set; }

        /// <summary>Local bounds in world units around the pivot.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                Vector3 center = new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }

        /// <summary>Creates a sprite over a texture area; pivot is normalized.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
            => new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
    }
}
