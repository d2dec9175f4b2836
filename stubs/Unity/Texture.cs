// Stand-in for UnityEngine's Texture and Texture2D (Unity engine, not available here): sizes only.
namespace UnityEngine
{
    /// <summary>Base of textures.</summary>
    public class Texture : Object
    {
        /// <summary>Width in pixels.</summary>
        public virtual int width { get; set; }
        /// <summary>Height in pixels.</summary>
        public virtual int height { get; set; }
    }

    /// <summary>A 2D texture (no pixel data here).</summary>
    public class Texture2D : Texture
    {
        /// <summary>Creates a texture of the size.</summary>
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
}
