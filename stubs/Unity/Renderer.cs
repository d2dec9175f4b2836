// Stand-in for UnityEngine's Renderer and SpriteRenderer (Unity engine, not available here): stored values.
namespace UnityEngine
{
    /// <summary>Base of renderers.</summary>
    public class Renderer : Component
    {
        /// <summary>Whether it draws.</summary>
        public bool enabled { get; set; } = true;
    }

    /// <summary>Draws a sprite in the world.</summary>
    public class SpriteRenderer : Renderer
    {
        /// <summary>The sprite drawn.</summary>
        public Sprite sprite { get; set; }
        /// <summary>Size when drawn sliced or tiled.</summary>
        public Vector2 size { get; set; }
        /// <summary>Tint.</summary>
        public Color color { get; set; } = Color.white;
    }
}
