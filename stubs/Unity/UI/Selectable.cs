// Stand-in for UnityEngine.UI's Selectable (Unity engine, not available here): interactable and down navigation.
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Base of interactive UI controls.</summary>
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        private bool isInteractable = true;

        /// <summary>Whether the control accepts input.</summary>
        public bool interactable
        {
            get => isInteractable;
            set => isInteractable = value;
        }

        /// <summary>Interactable itself and not blocked by a parent CanvasGroup.</summary>
        public virtual bool IsInteractable()
        {
            if (!isInteractable) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.interactable) return false;
            }
            return true;
        }

        /// <summary>The selectable below this one: the nearest active interactable one lower on screen.</summary>
        public virtual Selectable FindSelectableOnDown()
        {
            Vector3 here = transform.position;
            return FindObjectsByType<Selectable>(FindObjectsSortMode.None)
                .Where(s => s != this && s.isActiveAndEnabled && s.IsInteractable() && s.transform.position.y < here.y)
                .OrderBy(s => (s.transform.position - here).sqrMagnitude)
                .FirstOrDefault();
        }
    }
}
