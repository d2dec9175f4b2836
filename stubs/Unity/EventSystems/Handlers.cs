// Stand-in for UnityEngine.EventSystems' pointer handler interfaces (Unity engine, not available here).
namespace UnityEngine.EventSystems
{
    /// <summary>Base of event handler interfaces.</summary>
    public interface IEventSystemHandler { }

    /// <summary>Receives clicks.</summary>
    public interface IPointerClickHandler : IEventSystemHandler
    {
        /// <summary>Called on click.</summary>
        void OnPointerClick(PointerEventData eventData);
    }

    /// <summary>Receives pointer enters.</summary>
    public interface IPointerEnterHandler : IEventSystemHandler
    {
        /// <summary>Called when the pointer enters.</summary>
        void OnPointerEnter(PointerEventData eventData);
    }

    /// <summary>Receives pointer exits.</summary>
    public interface IPointerExitHandler : IEventSystemHandler
    {
        /// <summary>Called when the pointer leaves.</summary>
        void OnPointerExit(PointerEventData eventData);
    }
}
