// Stand-in for TextMeshPro's TMP_InputField (TMPro asset package, not available here).
using System;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>An editable text field: keeps its text and reports each change.</summary>
    public class TMP_InputField : Selectable
    {
        /// <summary>Event type raised with the new text.</summary>
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        private string m_Text = "";

        /// <summary>Raised when the text changes (also when set from code), with the new text.</summary>
        public OnChangeEvent onValueChanged = new OnChangeEvent();

        /// <summary>The field's text; setting a different value raises <see cref="onValueChanged"/>.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                string newText = value ?? "";
                if (newText == m_Text)
                {
                    return;
                }
                m_Text = newText;
                onValueChanged.Invoke(m_Text);
            }
        }
    }
}
