// Stand-in for UnityEngine.UI's Graphic and MaskableGraphic (Unity engine, not available here): stored values.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Base of drawn UI elements; raycast targets for clicks.</summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private Color graphicColor = Color.white;
        private bool isRaycastTarget = true;

        /// <summary>Tint colour.</summary>
        public virtual Color color
        {
            get => graphicColor;
            set => graphicColor = value;
        }

        /// <summary>Whether the graphic receives (and blocks) pointer events.</summary>
        public virtual bool raycastTarget
        {
            get => isRaycastTarget;
            set => isRaycastTarget = value;
        }

        /// <summary>The graphic's RectTransform.</summary>
        public RectTransform rectTransform => transform as RectTransform;

    }

    /// <summary>A Graphic that masks can clip.</summary>
    public abstract class MaskableGraphic : Graphic { }
}
