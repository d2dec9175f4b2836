// Stand-in for UnityEngine.EventSystems' UIBehaviour (Unity engine, not available here).
namespace UnityEngine.EventSystems
{
    /// <summary>Base of UI components.</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        /// <summary>True when enabled on an active object.</summary>
        public virtual bool IsActive() => isActiveAndEnabled;
    }
}
