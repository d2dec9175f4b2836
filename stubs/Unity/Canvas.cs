// Stand-in for UnityEngine's Canvas, CanvasGroup and Camera (Unity engine, not available here): stored values.
namespace UnityEngine
{
    /// <summary>Root of a UI (screen space here).</summary>
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        /// <summary>Scale of UI pixels to screen pixels.</summary>
        public float scaleFactor { get; set; } = 1f;
        /// <summary>Draw order among canvases.</summary>
        public int sortingOrder { get; set; }
        /// <summary>Camera of a camera-space canvas.</summary>
        public Camera worldCamera { get; set; }
    }

    /// <summary>Alpha and input gating for a UI subtree.</summary>
    public sealed class CanvasGroup : Behaviour
    {
        /// <summary>Opacity of the subtree.</summary>
        public float alpha { get; set; } = 1f;
        /// <summary>Whether Selectables below accept input.</summary>
        public bool interactable { get; set; } = true;
        /// <summary>Whether Graphics below are raycast targets.</summary>
        public bool blocksRaycasts { get; set; } = true;
    }

    /// <summary>An orthographic 2D camera over a screen of pixelWidth x pixelHeight.</summary>
    public sealed class Camera : Behaviour
    {
        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main => Engine.FindAll<Camera>(false).Find(c => c.enabled && c.CompareTag("MainCamera"));

        /// <summary>Half the view height in world units.</summary>
        public float orthographicSize { get; set; } = 5f;

        /// <summary>Screen width in pixels.</summary>
        public int pixelWidth { get; set; } = 1920;

        /// <summary>Screen height in pixels.</summary>
        public int pixelHeight { get; set; } = 1080;

        /// <summary>Maps a screen pixel position to the world through the camera's position and size.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / pixelHeight;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - pixelWidth / 2f) * unitsPerPixel, c.y + (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
        }
    }
}
