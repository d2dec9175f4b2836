// Stand-in for the articy:draft Unity runtime's PreviewImage (articy runtime, not available here).
using System;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>The preview image of an object: a reference to its image asset.</summary>
    [Serializable]
    public class PreviewImage
    {
        [SerializeField]
        private Asset mAsset;

        /// <summary>The image asset, or null when the object has no preview image.</summary>
        public Asset Asset { get { return mAsset; } set { mAsset = value; } }

        /// <summary>A new preview image referring to the same asset.</summary>
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            return new PreviewImage { Asset = Asset };
        }
    }
}
