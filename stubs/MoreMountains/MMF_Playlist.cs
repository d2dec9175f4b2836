// Stand-in for FEEL's MMF_Playlist feedback (MoreMountains.Feedbacks asset package, not available here).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MoreMountains.Feedbacks
{
    /// <summary>A music playlist feedback: plays the song at <see cref="SongIndex"/>; no audio here, each play is recorded.</summary>
    [Serializable]
    public class MMF_Playlist : MMF_Feedback
    {
        /// <summary>Index of the song the next play starts.</summary>
        public int SongIndex;

        /// <summary>Stand-in only: the song index of every play, in order (there is no audio to hear).</summary>
        public List<int> PlayedSongs = new List<int>();

        /// <summary>Plays the song at <see cref="SongIndex"/>.</summary>
        public override void Play(Vector3 position, float feedbacksIntensity = 1f)
        {
            PlayedSongs.Add(SongIndex);
        }
    }
}
