// Stand-in for UnityEngine.U2D.Animation's SpriteLibrary and SpriteLibraryAsset (Unity engine, not available here).
namespace UnityEngine.U2D.Animation
{
    /// <summary>A set of sprites by category and label.</summary>
    public class SpriteLibraryAsset : ScriptableObject { }

    /// <summary>Gives a character's sprite resolvers their sprites.</summary>
    public class SpriteLibrary : Behaviour
    {
        /// <summary>The library in use.</summary>
        public SpriteLibraryAsset spriteLibraryAsset { get; set; }
    }
}
