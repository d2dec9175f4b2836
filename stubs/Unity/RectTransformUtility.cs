// Stand-in for UnityEngine's RectTransformUtility (Unity engine, not available here): screen-space UI.
namespace UnityEngine
{
    /// <summary>Helpers for RectTransforms.</summary>
    public static class RectTransformUtility
    {
        /// <summary>Maps a screen point into the rect's local space (screen-space UI: world = screen pixels).</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
    }
}
