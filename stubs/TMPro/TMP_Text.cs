// Stand-in for TextMeshPro's TMP_Text (TMPro asset package, not available here).
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// Base of the TextMeshPro text components: keeps the text and measures it with a plain
    /// fixed-advance rule (each character is half the font size wide, each line one font size high).
    /// </summary>
    public class TMP_Text : MaskableGraphic
    {
        private string m_text = "";

        /// <summary>The text shown; empty by default.</summary>
        public virtual string text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        /// <summary>Point size used by the measure of <see cref="GetRenderedValues(bool)"/>.</summary>
        public float fontSize = 36f;

        /// <summary>Sets the text.</summary>
        public void SetText(string sourceText)
        {
            text = sourceText;
        }

        /// <summary>Sets the text; the flag (sync with an input box) changes nothing here.</summary>
        public void SetText(string sourceText, bool syncTextInputBox)
        {
            text = sourceText;
        }

        /// <summary>Rebuilds the mesh; the measure here is computed on demand, so nothing is cached.</summary>
        public void ForceMeshUpdate(bool ignoreActiveState = false, bool forceTextReparsing = false)
        {
        }

        /// <summary>
        /// Width and height of the text: each character advances half the font size, lines wrap at
        /// the rect's width when it is set (sizeDelta.x &gt; 0), each line is one font size high.
        /// With <paramref name="onlyVisibleCharacters"/> trailing whitespace of each line is not counted.
        /// </summary>
        public Vector2 GetRenderedValues(bool onlyVisibleCharacters)
        {
            if (string.IsNullOrEmpty(m_text))
            {
                return Vector2.zero;
            }

            float advance = fontSize * 0.5f;
            float maxWidth = rectTransform != null ? rectTransform.sizeDelta.x : 0f;
            float width = 0f;
            int lines = 0;
            foreach (string rawLine in m_text.Split('\n'))
            {
                string line = onlyVisibleCharacters ? rawLine.TrimEnd() : rawLine;
                float lineWidth = line.Length * advance;
                if (maxWidth > 0f && lineWidth > maxWidth)
                {
                    lines += (int)System.Math.Ceiling(lineWidth / maxWidth);
                    width = System.Math.Max(width, maxWidth);
                }
                else
                {
                    lines += 1;
                    width = System.Math.Max(width, lineWidth);
                }
            }
            return new Vector2(width, lines * fontSize);
        }
    }
}
