// Stand-in for UnityEngine.EventSystems' AbstractEventData, BaseEventData, PointerEventData and RaycastResult (Unity engine, not available here).
namespace UnityEngine.EventSystems
{
    /// <summary>Base of event data.</summary>
    public abstract class AbstractEventData
    {
        /// <summary>True once a handler used the event.</summary>
        public virtual bool used { get; private set; }
        /// <summary>Marks the event used.</summary>
        public virtual void Use() => used = true;
    }

    /// <summary>Event data tied to an EventSystem.</summary>
    public class BaseEventData : AbstractEventData
    {
        /// <summary>Creates event data for the event system.</summary>
        public BaseEventData(EventSystem eventSystem) { currentInputModuleSystem = eventSystem; }
        internal EventSystem currentInputModuleSystem;
        /// <summary>The selected object.</summary>
        public GameObject selectedObject
        {
            get => currentInputModuleSystem?.currentSelectedGameObject;
            set => currentInputModuleSystem?.SetSelectedGameObject(value, this);
        }
    }

    /// <summary>Data of a pointer event.</summary>
    public class PointerEventData : BaseEventData
    {
        /// <summary>Creates pointer data for the event system.</summary>
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        /// <summary>Screen position of the pointer.</summary>
        public Vector2 position { get; set; }
        /// <summary>How far the pointer moved since the last event.</summary>
        public Vector2 delta { get; set; }
        /// <summary>What the pointer is over.</summary>
        public RaycastResult pointerCurrentRaycast { get; set; }
        /// <summary>The object that received the click.</summary>
        public GameObject pointerClick { get; set; }
        /// <summary>The object that received the press.</summary>
        public GameObject pointerPress { get; set; }
        /// <summary>The object the pointer entered.</summary>
        public GameObject pointerEnter { get; set; }
        /// <summary>The object being dragged.</summary>
        public GameObject pointerDrag { get; set; }
    }

    /// <summary>A hit of the event system's raycast.</summary>
    public struct RaycastResult
    {
        /// <summary>The object hit.</summary>
        public GameObject gameObject { get; set; }
    }
}
