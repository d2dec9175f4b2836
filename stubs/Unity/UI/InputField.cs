// Stand-in for UnityEngine.UI's legacy InputField (Unity engine, not available here).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>A legacy text entry field.</summary>
    public class InputField : Selectable, IPointerClickHandler
    {
        /// <summary>The event type of the field's events.</summary>
        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        private string content = "";

        /// <summary>Raised when the text changes.</summary>
        public OnChangeEvent onValueChanged = new OnChangeEvent();

        /// <summary>The entered text; a change raises onValueChanged.</summary>
        public string text
        {
            get => content;
            set
            {
                value ??= "";
                if (content == value) return;
                content = value;
                onValueChanged.Invoke(content);
            }
        }

        /// <summary>Selects the field for typing.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable()) EventSystem.current?.SetSelectedGameObject(gameObject, eventData);
        }
    }
}
