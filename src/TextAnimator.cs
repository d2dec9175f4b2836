/*
 * Typewriter for a legacy UI Text label. TextAnimatorBase does the timing and calls SetText and
 * AddCharacter, which write into the Text fetched on each enable.
 */
using UnityEngine;
using UnityEngine.UI;

    [RequireComponent (typeof (Text))]
    public class TextAnimator : TextAnimatorBase
    {
        private Text uiTextLabel = null;

        private void OnEnable()
        {
            uiTextLabel = GetComponent<Text>();
        }

        protected override void SetText(string text)
        {
            uiTextLabel.text = text;
        }

        protected override void AddCharacter(char ch)
        {
            uiTextLabel.text += ch;
        }
    }
