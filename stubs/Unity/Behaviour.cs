// Stand-in for UnityEngine's Behaviour (Unity engine, not available here): enabled raises OnEnable/OnDisable.
namespace UnityEngine
{
    /// <summary>A component that can be enabled or disabled.</summary>
    public class Behaviour : Component
    {
        private bool isEnabled = true;
        internal bool onEnableCalled;
        internal bool started;
        internal bool startQueued;

        /// <summary>Enabled behaviours get Update; changing it raises OnEnable/OnDisable on active objects.</summary>
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                Engine.OnEnabledChanged(this);
            }
        }

        /// <summary>Enabled and on an object active in the hierarchy.</summary>
        public bool isActiveAndEnabled => isEnabled && owner != null && owner.activeInHierarchy && onEnableCalled;
    }
}
