// Stand-in for FEEL's MMF_Feedback (MoreMountains.Feedbacks asset package, not available here).
using System;
using UnityEngine;

namespace MoreMountains.Feedbacks
{
    /// <summary>One feedback inside an <see cref="MMF_Player"/>'s list.</summary>
    [Serializable]
    public class MMF_Feedback
    {
        /// <summary>Plays the feedback at a position with an intensity.</summary>
        public virtual void Play(Vector3 position, float feedbacksIntensity = 1f)
        {
        }
    }
}
