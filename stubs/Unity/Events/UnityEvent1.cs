// Stand-in for UnityEngine.Events' UnityEvent<T0> (Unity engine, not available here).
using System;

namespace UnityEngine.Events
{
    /// <summary>An event with one argument.</summary>
    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        /// <summary>Adds a listener.</summary>
        public void AddListener(UnityAction<T0> call) => Add(call);
        /// <summary>Removes a listener (delegate equality).</summary>
        public void RemoveListener(UnityAction<T0> call) => Remove(call);
        /// <summary>Calls every listener in order.</summary>
        public void Invoke(T0 arg0)
        {
            foreach (Delegate d in Snapshot()) ((UnityAction<T0>)d)(arg0);
        }
    }
}
