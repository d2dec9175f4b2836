// Stand-in for UnityEngine.Playables' PlayableAsset (Unity engine, not available here).
namespace UnityEngine.Playables
{
    /// <summary>A timeline or other playable asset.</summary>
    public class PlayableAsset : ScriptableObject
    {
        /// <summary>Length in seconds (0: no set length; the director plays until stopped).</summary>
        public virtual double duration { get; set; }
    }
}
