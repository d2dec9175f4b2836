// Stand-in for FEEL's MMF_Player (MoreMountains.Feedbacks asset package, not available here).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MoreMountains.Feedbacks
{
    /// <summary>
    /// Plays a list of feedbacks over a short time (0.1 s of scaled time). Its only visible effect
    /// here is the fade of <see cref="canvasGroupTarget"/>, which stands for the fade feedback a scene sets up.
    /// </summary>
    public class MMF_Player : MMFeedbacks
    {
        private const float PlayDuration = 0.1f;

        /// <summary>The feedbacks this player runs, in order.</summary>
        public List<MMF_Feedback> FeedbacksList = new List<MMF_Feedback>();

        /// <summary>
        /// Stand-in only: plays the role of the CanvasGroup fade feedback a scene configures in the
        /// inspector. A top-to-bottom play fades it to alpha 1 and makes it interactable and raycast
        /// blocking; a bottom-to-top play fades it to 0 and turns both off. Null: no fade.
        /// </summary>
        public CanvasGroup canvasGroupTarget;

        private Coroutine playRoutine;

        /// <summary>True while a play runs.</summary>
        public bool IsPlaying { get; private set; }

        /// <summary>Plays the feedbacks in the current direction.</summary>
        public void PlayFeedbacks()
        {
            Play(transform.position, 1f, Direction);
        }

        /// <summary>Plays the feedbacks and finishes when the play has ended.</summary>
        public IEnumerator PlayFeedbacksCoroutine(Vector3 position, float feedbacksIntensity = 1f, bool forceChangeDirection = false)
        {
            if (forceChangeDirection)
            {
                Direction = Opposite(Direction);
            }
            Play(position, feedbacksIntensity, Direction);
            while (IsPlaying)
            {
                yield return null;
            }
        }

        /// <summary>Plays once in the direction opposite to <see cref="MMFeedbacks.Direction"/>, which is left unchanged.</summary>
        public void PlayFeedbacksInReverse()
        {
            Play(transform.position, 1f, Opposite(Direction));
        }

        /// <summary>Stops the current play where it is.</summary>
        public void StopFeedbacks()
        {
            if (playRoutine != null)
            {
                StopCoroutine(playRoutine);
                playRoutine = null;
            }
            IsPlaying = false;
        }

        /// <summary>Stops the current play and makes the player ready to play again.</summary>
        public void ResetFeedbacks()
        {
            StopFeedbacks();
        }

        /// <summary>Sets the direction of the next plays.</summary>
        public void SetDirection(Directions newDirection)
        {
            Direction = newDirection;
        }

        /// <summary>Sets the direction of the next plays to top to bottom.</summary>
        public void SetDirectionTopToBottom()
        {
            Direction = Directions.TopToBottom;
        }

        /// <summary>Sets the direction of the next plays to bottom to top.</summary>
        public void SetDirectionBottomToTop()
        {
            Direction = Directions.BottomToTop;
        }

        /// <summary>The first feedback of type <typeparamref name="T"/> in the list, or null.</summary>
        public T GetFeedbackOfType<T>() where T : MMF_Feedback
        {
            foreach (MMF_Feedback feedback in FeedbacksList)
            {
                if (feedback is T found)
                {
                    return found;
                }
            }
            return null;
        }

        private static Directions Opposite(Directions direction)
        {
            return direction == Directions.TopToBottom ? Directions.BottomToTop : Directions.TopToBottom;
        }

        private void Play(Vector3 position, float intensity, Directions direction)
        {
            StopFeedbacks();
            IsPlaying = true;
            foreach (MMF_Feedback feedback in FeedbacksList)
            {
                feedback.Play(position, intensity);
            }
            if (isActiveAndEnabled)
            {
                playRoutine = StartCoroutine(PlayRoutine(direction));
            }
            else
            {
                // An inactive player cannot run a coroutine: the play ends at once.
                Finish(direction);
            }
        }

        private IEnumerator PlayRoutine(Directions direction)
        {
            bool opening = direction == Directions.TopToBottom;
            if (canvasGroupTarget != null && !opening)
            {
                canvasGroupTarget.interactable = false;
                canvasGroupTarget.blocksRaycasts = false;
            }
            float from = canvasGroupTarget != null ? canvasGroupTarget.alpha : 0f;
            float to = opening ? 1f : 0f;
            float elapsed = 0f;
            while (elapsed < PlayDuration)
            {
                yield return null;
                elapsed += Time.deltaTime;
                if (canvasGroupTarget != null)
                {
                    canvasGroupTarget.alpha = Mathf.Lerp(from, to, elapsed / PlayDuration);
                }
            }
            playRoutine = null;
            Finish(direction);
        }

        private void Finish(Directions direction)
        {
            if (canvasGroupTarget != null)
            {
                bool opening = direction == Directions.TopToBottom;
                canvasGroupTarget.alpha = opening ? 1f : 0f;
                canvasGroupTarget.interactable = opening;
                canvasGroupTarget.blocksRaycasts = opening;
            }
            IsPlaying = false;
        }
    }
}
