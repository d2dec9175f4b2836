// Stand-in for UnityEngine.Events' UnityEventBase (Unity engine, not available here): the listener list.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>Base of the UnityEvent types: an ordered list of listeners.</summary>
    [Serializable]
    public abstract class UnityEventBase : ISerializationCallbackReceiver
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();

        internal void Add(Delegate d) { if (d != null) listeners.Add(d); }

        internal void Remove(Delegate d)
        {
            int i = listeners.LastIndexOf(d);
            if (i >= 0) listeners.RemoveAt(i);
        }

        internal Delegate[] Snapshot() => listeners.ToArray();

        void ISerializationCallbackReceiver.OnBeforeSerialize() { }
        void ISerializationCallbackReceiver.OnAfterDeserialize() { }
    }
}
