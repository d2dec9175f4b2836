/*
 * Typewriter for a canvas TextMeshProUGUI label. The base class times the characters, and this
 * class writes them into the component fetched on each enable.
 */
using UnityEngine;
using TMPro;

    public class TextAnimatorTextMeshProUGUI : TextAnimatorBase
    {
        private TextMeshProUGUI uiTextLabel = null;

        private void OnEnable()
        {
            uiTextLabel = GetComponent<TextMeshProUGUI>();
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
