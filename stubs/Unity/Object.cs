// Stand-in for UnityEngine's Object (Unity engine, not available here): fake null, Instantiate, Destroy, Find.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    /// <summary>Base of every engine object; a destroyed object compares equal to null.</summary>
    public class Object
    {
        private static int nextId;
        internal readonly int instanceId = Interlocked.Increment(ref nextId);
        internal bool isDestroyed;
        private string objectName = "";

        /// <summary>The object's name (a component shares its GameObject's name).</summary>
        public string name
        {
            get => GetObjectName();
            set => SetObjectName(value);
        }

        internal virtual string GetObjectName() => objectName;
        internal virtual void SetObjectName(string value) => objectName = value ?? "";

        /// <summary>The object's unique id.</summary>
        public int GetInstanceID() => instanceId;

        private static bool IsAlive(Object o) => !ReferenceEquals(o, null) && !o.isDestroyed;

        private static bool Compare(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null), bNull = ReferenceEquals(b, null);
            if (aNull && bNull) return true;
            if (aNull) return !IsAlive(b);
            if (bNull) return !IsAlive(a);
            return ReferenceEquals(a, b);
        }

        /// <summary>Unity equality: a destroyed object equals null.</summary>
        public static bool operator ==(Object a, Object b) => Compare(a, b);

        /// <summary>Unity inequality: a destroyed object equals null.</summary>
        public static bool operator !=(Object a, Object b) => !Compare(a, b);

        /// <summary>True when the object exists and is not destroyed.</summary>
        public static implicit operator bool(Object o) => IsAlive(o);

        /// <inheritdoc/>
        public override bool Equals(object other)
        {
            if (other is Object o) return Compare(this, o);
            return other == null && !IsAlive(this);
        }

        /// <inheritdoc/>
        public override int GetHashCode() => instanceId;

        /// <inheritdoc/>
        public override string ToString() => $"{name} ({GetType().FullName})";

        /// <summary>Deep-clones a GameObject (or a component's GameObject); Awake/OnEnable run before it returns.</summary>
        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Instantiate(original, null);

        /// <summary>Deep-clones under a parent, keeping the original's local transform.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Instantiate(original, parent);

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj) => Engine.ScheduleDestroy(obj);

        /// <summary>Moves the object's root into the DontDestroyOnLoad scene.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is GameObject g ? g : (target as Component)?.gameObject;
            if (go == null) return;
            Transform root = go.transform;
            while (root.parent != null) root = root.parent;
            UnityEngine.SceneManagement.SceneManager.MoveToDontDestroyOnLoad(root.gameObject);
        }

        /// <summary>First active object of type T in the loaded scenes.</summary>
        public static T FindObjectOfType<T>() where T : Object => FindObjectOfType<T>(false);

        /// <summary>First object of type T, including inactive ones when asked.</summary>
        public static T FindObjectOfType<T>(bool includeInactive) where T : Object
        {
            foreach (T t in Engine.FindAll<T>(includeInactive)) return t;
            return null;
        }

        /// <summary>All active objects of type T.</summary>
        public static T[] FindObjectsByType<T>(FindObjectsSortMode sortMode) where T : Object
            => Engine.FindAll<T>(false).ToArray();

        /// <summary>All objects of type T, inactive ones too with FindObjectsInactive.Include.</summary>
        public static T[] FindObjectsByType<T>(FindObjectsInactive findObjectsInactive, FindObjectsSortMode sortMode) where T : Object
            => Engine.FindAll<T>(findObjectsInactive == FindObjectsInactive.Include).ToArray();
    }
}
