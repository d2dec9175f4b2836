/*
 * Types a string one character at a time in a coroutine, through SetText and AddCharacter hooks
 * that subclasses override to write into their label. ChangeText publishes PSMTextAnimationState
 * with completed false, then starts the coroutine. Both the natural end and CompleteTextAnimation
 * fire OnTextAnimationCompleted and publish completed true.
 */
using System.Collections;
using UnityEngine;
using PubSubSystem;
using UnityEngine.Events;

    public class TextAnimatorBase : MonoBehaviour, ITextAnimation
    {
        [SerializeField] public UnityEvent OnTextAnimationStarted;
        [SerializeField] public UnityEvent OnTextAnimationCompleted;
        [SerializeField] public bool pauseAfterSentence = true;
        /// <summary>
        /// Null means no line is pending, so CompleteTextAnimation does nothing when idle.
        /// </summary>
        private string currentAnimatedText = null;

        /// <summary>
        /// Example: "Hi. Ok" has six characters; the period waits 0.25 s and the other five wait
        /// 0.025 s each, 0.375 s in total.
        /// </summary>
        private const float timeForSingleCharacter = 0.025f;
        private const float timeForSentencePause = 0.25f;

        virtual protected void SetText(string text)
        {

        }

        virtual protected void AddCharacter(char ch)
        {

        }

        public void ChangeText(string aNewText)
        {
            // Stopping by name matches the string-based StartCoroutine, so a line still typing is
            // cut off before the new one begins.
            StopCoroutine("TextAnimationTick");

            currentAnimatedText = aNewText;

            // On an inactive object the text is only stored; nothing is started or published,
            // though a later CompleteTextAnimation still writes it out in full.
            if (gameObject.activeInHierarchy)
            {
                OnTextAnimationStarted?.Invoke();
                PubSub.Publish(PSMTextAnimationState.Create(this, false));
                StartCoroutine("TextAnimationTick");
            }
        }

        public void CompleteTextAnimation()
        {
            if (currentAnimatedText == null)
                return;

            StopCoroutine("TextAnimationTick");
            SetText(currentAnimatedText);
            currentAnimatedText = null;
            OnTextAnimationCompleted?.Invoke();
            PubSub.Publish(PSMTextAnimationState.Create(this, true));
        }

        private bool IsSentencePause(char aCh)
        {
            return aCh == '.' || aCh == '?' || aCh == '!' || aCh == ';';
        }

        private IEnumerator TextAnimationTick()
        {
            int currentIndex = 0;
            SetText("");

            while (currentIndex < currentAnimatedText.Length)
            {
                var ch = currentAnimatedText[currentIndex++];
                AddCharacter(ch);
                if (pauseAfterSentence && IsSentencePause(ch))
                {
                    yield return new WaitForSeconds(timeForSentencePause);
                }
                else
                {
                    yield return new WaitForSeconds(timeForSingleCharacter);
                }
            }

            // Clearing the text marks the animation done, so a later CompleteTextAnimation call
            // returns at once.
            currentAnimatedText = null;
            OnTextAnimationCompleted?.Invoke();
            PubSub.Publish(PSMTextAnimationState.Create(this, true));
        }
    }
