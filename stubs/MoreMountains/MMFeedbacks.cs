// Stand-in for FEEL's MMFeedbacks (MoreMountains.Feedbacks asset package, not available here).
using UnityEngine;

namespace MoreMountains.Feedbacks
{
    /// <summary>Base of the feedback players: holds the play direction.</summary>
    public class MMFeedbacks : MonoBehaviour
    {
        /// <summary>Order in which a player runs its feedbacks.</summary>
        public enum Directions { TopToBottom, BottomToTop }

        /// <summary>Direction of the next plays.</summary>
        public Directions Direction = Directions.TopToBottom;
    }
}
