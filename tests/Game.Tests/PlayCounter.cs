using MoreMountains.Feedbacks;
using UnityEngine;

/// <summary>A feedback a test adds to an MMF_Player to count how often the player plays it.</summary>
internal class PlayCounter : MMF_Feedback
{
    public int plays;

    public override void Play(Vector3 position, float feedbacksIntensity = 1f) => plays++;
}
