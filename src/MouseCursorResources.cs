using Articy.LanveNor;
using UnityEngine;

/// <summary>
/// The pointer images of the game, one for each articy MouseCursor value. It sits on the
/// SceneHandler's GameObject.
/// </summary>
public class MouseCursorResources : MonoBehaviour
{
    public Texture2D point;
    public Texture2D take;
    public Texture2D speak;
    public Texture2D walk;
    public Texture2D inspect;
    public Texture2D use;

    /// <summary>
    /// The pixel of the images that is the pointer's tip.
    /// </summary>
    public Vector2 hotspot;

    /// <summary>
    /// Shows the image of <paramref name="cursor"/>. Auto, left when nothing chose a kind, shows
    /// the Point image.
    /// </summary>
    public void SetCursor(MouseCursor cursor)
    {
        Cursor.SetCursor(TextureOf(cursor), hotspot, CursorMode.Auto);
    }

    /// <summary>
    /// Restores the system pointer.
    /// </summary>
    public void ClearCursor()
    {
        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
    }

    private Texture2D TextureOf(MouseCursor cursor)
    {
        switch (cursor)
        {
            case MouseCursor.Take: return take;
            case MouseCursor.Speak: return speak;
            case MouseCursor.Walk: return walk;
            case MouseCursor.Inspect: return inspect;
            case MouseCursor.Use: return use;
            default: return point;
        }
    }
}
