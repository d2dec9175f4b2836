// Stand-in for the articy:draft Unity runtime's Asset (articy runtime, not available here).
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>An imported articy asset; its file is looked up under Resources by AssetRef.</summary>
    public class Asset : ArticyObject, IAsset
    {
        [SerializeField]
        private string mAssetRef = "";

        /// <summary>The Resources path of the asset's file (without extension).</summary>
        public string AssetRef { get { return mAssetRef; } set { mAssetRef = value; } }

        /// <summary>Loads the asset's file as a sprite through Resources.</summary>
        public Sprite LoadAssetAsSprite()
        {
            return Resources.Load<Sprite>(string.IsNullOrEmpty(mAssetRef) ? TechnicalName : mAssetRef);
        }
    }
}
