// Stand-in for the articy:draft Unity runtime's asset extension methods (articy runtime, not available here).
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>Extension methods on articy objects.</summary>
    public static class ArticyObjectExtensions
    {
        /// <summary>
        /// The sprite of an asset object, or of the preview image of any other object; null when
        /// there is none.
        /// </summary>
        public static Sprite LoadAssetAsSprite(this ArticyObject aObject)
        {
            if (aObject is Asset asset)
            {
                return asset.LoadAssetAsSprite();
            }
            if (aObject is IObjectWithPreviewImage withImage && withImage.PreviewImage != null && withImage.PreviewImage.Asset != null)
            {
                return withImage.PreviewImage.Asset.LoadAssetAsSprite();
            }
            return null;
        }
    }
}
