// Stand-in for the articy:draft Unity runtime's Asset (articy runtime, not available here).
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>An imported articy asset; its file is looked up under Resources by its asset path (mAssetRef).</summary>
    public class Asset : ArticyObject, IAsset
    {
        // The Resources path of the file (without extension), set from the articy data.
        [SerializeField]
        private string mAssetRef = "";

        /// <summary>Loads the asset's file as a sprite through Resources.</summary>
        public Sprite LoadAssetAsSprite()
        {
            return Resources.Load<Sprite>(string.IsNullOrEmpty(mAssetRef) ? TechnicalName : mAssetRef);
        }
    }
}
