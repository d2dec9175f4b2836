/*
 * Typewriter for a world-space TextMeshPro label. The base class times the characters, and this
 * class writes them into the TextMeshPro component fetched on each enable.
 */
using UnityEngine;
using TMPro;

    public class TextAnimatorTextMeshPro : TextAnimatorBase
    {
        private TextMeshPro uiTextLabel = null;

        private void OnEnable()
        {
            uiTextLabel = GetComponent<TextMeshPro>();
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
