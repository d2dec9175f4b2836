// Stand-in for UnityEngine.Audio's AudioMixerSnapshot (Unity engine, not available here): records the current snapshot.
namespace UnityEngine.Audio
{
    /// <summary>A saved state of an audio mixer.</summary>
    public class AudioMixerSnapshot : Object
    {
        /// <summary>Makes this the current snapshot (Engine.AudioSnapshot).</summary>
        public void TransitionTo(float timeToReach)
        {
            Engine.AudioSnapshot = this;
        }
    }
}
