// Stand-in for UnityEngine.UI's Toggle (Unity engine, not available here).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>An on/off switch.</summary>
    public class Toggle : Selectable, IPointerClickHandler
    {
        /// <summary>The event type of onValueChanged.</summary>
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        private bool on;

        /// <summary>Raised when isOn changes.</summary>
        public ToggleEvent onValueChanged = new ToggleEvent();

        /// <summary>The state; setting a new value raises onValueChanged.</summary>
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(on);
            }
        }

        /// <summary>Flips the state when active and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable()) isOn = !isOn;
        }
    }
}
