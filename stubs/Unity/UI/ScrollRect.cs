// Stand-in for UnityEngine.UI's ScrollRect and LayoutElement (Unity engine, not available here): stored layout values.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>A scrollable view.</summary>
    public class ScrollRect : UIBehaviour
    {
        private float vertical = 1f;

        /// <summary>The scrolled content.</summary>
        public RectTransform content { get; set; }

        /// <summary>Vertical scroll position, 0 (bottom) to 1 (top).</summary>
        public float verticalNormalizedPosition
        {
            get => vertical;
            set => vertical = Mathf.Clamp01(value);
        }
    }

    /// <summary>Layout size overrides.</summary>
    public class LayoutElement : UIBehaviour
    {
        /// <summary>Preferred width (-1: unset).</summary>
        public virtual float preferredWidth { get; set; } = -1f;
    }
}
