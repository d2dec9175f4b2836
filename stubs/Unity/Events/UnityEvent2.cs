// Stand-in for UnityEngine.Events' UnityEvent<T0,T1> (Unity engine, not available here).
using System;

namespace UnityEngine.Events
{
    /// <summary>An event with two arguments.</summary>
    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        /// <summary>Adds a listener.</summary>
        public void AddListener(UnityAction<T0, T1> call) => Add(call);
        /// <summary>Removes a listener (delegate equality).</summary>
        public void RemoveListener(UnityAction<T0, T1> call) => Remove(call);
        /// <summary>Calls every listener in order.</summary>
        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (Delegate d in Snapshot()) ((UnityAction<T0, T1>)d)(arg0, arg1);
        }
    }
}
