// Stand-in for UnityEngine.EventSystems' EventTrigger (Unity engine, not available here): entries called per event type.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    /// <summary>Kinds of events an EventTrigger entry answers.</summary>
    public enum EventTriggerType
    {
        /// <summary>Pointer entered.</summary>
        PointerEnter = 0,
        /// <summary>Pointer left.</summary>
        PointerExit = 1,
        /// <summary>Pointer pressed.</summary>
        PointerDown = 2,
        /// <summary>Pointer released.</summary>
        PointerUp = 3,
        /// <summary>Click.</summary>
        PointerClick = 4,
        /// <summary>Drag.</summary>
        Drag = 5,
        /// <summary>Drop.</summary>
        Drop = 6,
        /// <summary>Drag started.</summary>
        BeginDrag = 13,
        /// <summary>Drag ended.</summary>
        EndDrag = 14
    }

    /// <summary>Calls its entries' callbacks for pointer events (entries are scene data, set by the harness).</summary>
    public class EventTrigger : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
    {
        /// <summary>The callback type of an entry.</summary>
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        /// <summary>One event type and its callback.</summary>
        [Serializable]
        public class Entry
        {
            /// <summary>The event type.</summary>
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            /// <summary>What to call.</summary>
            public TriggerEvent callback = new TriggerEvent();
        }

        /// <summary>The entries.</summary>
        public List<Entry> triggers = new List<Entry>();

        /// <summary>Calls the entries of the type with the data.</summary>
        public void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry e in triggers.ToArray())
                if (e.eventID == id) e.callback?.Invoke(eventData);
        }

        /// <summary>Runs the PointerClick entries.</summary>
        public virtual void OnPointerClick(PointerEventData eventData) => Execute(EventTriggerType.PointerClick, eventData);
        /// <summary>Runs the PointerEnter entries.</summary>
        public virtual void OnPointerEnter(PointerEventData eventData) => Execute(EventTriggerType.PointerEnter, eventData);
        /// <summary>Runs the PointerExit entries.</summary>
        public virtual void OnPointerExit(PointerEventData eventData) => Execute(EventTriggerType.PointerExit, eventData);
    }
}
