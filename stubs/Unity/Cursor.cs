// Stand-in for UnityEngine's Cursor (Unity engine, not available here): stored state.
namespace UnityEngine
{
    /// <summary>How the cursor is drawn.</summary>
    public enum CursorMode
    {
        /// <summary>Hardware cursor when possible.</summary>
        Auto,
        /// <summary>Software cursor.</summary>
        ForceSoftware
    }

    /// <summary>The mouse cursor.</summary>
    public static class Cursor
    {
        /// <summary>Whether the cursor is shown.</summary>
        public static bool visible { get; set; } = true;

        /// <summary>Sets the cursor image (kept in Engine.CursorTexture).</summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Engine.CursorTexture = texture;
        }
    }
}
