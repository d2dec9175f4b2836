// Stand-in for UnityEngine.EventSystems' EventSystem (Unity engine, not available here): the selection.
namespace UnityEngine.EventSystems
{
    /// <summary>Holds the UI selection.</summary>
    public class EventSystem : UIBehaviour
    {
        private GameObject selected;

        /// <summary>The active event system (the first active one in the scenes).</summary>
        public static EventSystem current => FindObjectOfType<EventSystem>();

        /// <summary>The object selected at start (Inspector data).</summary>
        public GameObject firstSelectedGameObject { get; set; }

        /// <summary>The selected object.</summary>
        public GameObject currentSelectedGameObject => selected == null ? null : selected;

        /// <summary>Selects the object.</summary>
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer) => this.selected = selected;

        /// <summary>Selects the object.</summary>
        public void SetSelectedGameObject(GameObject selected) => this.selected = selected;

        private void Start()
        {
            if (selected == null && firstSelectedGameObject != null) selected = firstSelectedGameObject;
        }
    }
}
