// Stand-in for UnityEngine's Component (Unity engine, not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Something attached to a GameObject.</summary>
    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken;

        /// <summary>The GameObject this component is attached to.</summary>
        public GameObject gameObject => owner;

        /// <summary>The Transform of the GameObject.</summary>
        public Transform transform => owner?.transform;

        /// <summary>The GameObject's tag.</summary>
        public string tag
        {
            get => owner.tag;
            set => owner.tag = value;
        }

        internal override string GetObjectName() => owner != null ? owner.name : base.GetObjectName();
        internal override void SetObjectName(string value)
        {
            if (owner != null) owner.name = value; else base.SetObjectName(value);
        }

        /// <summary>True when the GameObject has the tag.</summary>
        public bool CompareTag(string tag) => owner.CompareTag(tag);

        /// <summary>The first component of type T (class or interface) on the GameObject, or null.</summary>
        public T GetComponent<T>() => owner.GetComponent<T>();

        /// <summary>The first component of the type on the GameObject, or null.</summary>
        public Component GetComponent(Type type) => owner.GetComponent(type);

        /// <summary>All components of type T on the GameObject.</summary>
        public T[] GetComponents<T>() => owner.GetComponents<T>();

        /// <summary>First T on this object or its descendants (active ones unless includeInactive).</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false) => owner.GetComponentInChildren<T>(includeInactive);

        /// <summary>First T on this object or its ancestors (active ones unless includeInactive).</summary>
        public T GetComponentInParent<T>(bool includeInactive = false) => owner.GetComponentInParent<T>(includeInactive);

        /// <summary>All T on this object and its descendants (active ones unless includeInactive).</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => owner.GetComponentsInChildren<T>(includeInactive);
    }
}
