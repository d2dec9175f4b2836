// Stand-in for UnityEngine.Events' UnityEvent (Unity engine, not available here).
using System;

namespace UnityEngine.Events
{
    /// <summary>An event without arguments.</summary>
    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        /// <summary>Adds a listener.</summary>
        public void AddListener(UnityAction call) => Add(call);
        /// <summary>Removes a listener (delegate equality).</summary>
        public void RemoveListener(UnityAction call) => Remove(call);
        /// <summary>Calls every listener in order.</summary>
        public void Invoke()
        {
            foreach (Delegate d in Snapshot()) ((UnityAction)d)();
        }
    }
}
