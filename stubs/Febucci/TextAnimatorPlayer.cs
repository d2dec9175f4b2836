// Stand-in for Febucci's TextAnimatorPlayer (Text Animator asset package, not available here).
using System.Collections;
using TMPro;
using UnityEngine;

namespace Febucci.UI
{
    /// <summary>
    /// Typewriter for the TMP text on the same GameObject: shows the text one character at a time
    /// (one every 0.03 s of scaled time).
    /// </summary>
    public class TextAnimatorPlayer : MonoBehaviour
    {
        private const float SecondsPerCharacter = 0.03f;

        private string fullText = "";
        private Coroutine typing;

        /// <summary>Sets the text to show and starts typing it.</summary>
        public void ShowText(string text)
        {
            fullText = text ?? "";
            if (typing != null)
            {
                StopCoroutine(typing);
            }
            typing = StartCoroutine(Type());
        }

        /// <summary>Shows the whole text at once and ends typing.</summary>
        public void SkipTypewriter()
        {
            if (typing == null)
            {
                return;
            }
            StopCoroutine(typing);
            typing = null;
            SetShown(fullText);
        }

        private IEnumerator Type()
        {
            float elapsed = 0f;
            int shown = 0;
            SetShown("");
            while (shown < fullText.Length)
            {
                yield return null;
                elapsed += Time.deltaTime;
                shown = Mathf.Min(fullText.Length, (int)(elapsed / SecondsPerCharacter));
                SetShown(fullText.Substring(0, shown));
            }
            typing = null;
        }

        private void SetShown(string text)
        {
            TMP_Text label = GetComponent<TMP_Text>();
            if (label != null)
            {
                label.text = text;
            }
        }
    }
}
