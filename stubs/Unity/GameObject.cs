// Stand-in for UnityEngine's GameObject (Unity engine, not available here): components, activation, lookups.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>An object in a scene, holding a Transform and components.</summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformComponent;
        internal SceneData sceneData;
        internal bool pending;
        internal bool isPrefab;
        private bool active = true;

        /// <summary>Creates an empty GameObject named "New Game Object".</summary>
        public GameObject() : this("New Game Object") { }

        /// <summary>Creates a GameObject with the given name and components (RectTransform makes it a UI object).</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components.Any(t => typeof(RectTransform).IsAssignableFrom(t));
            transformComponent = rect ? new RectTransform() : new Transform();
            transformComponent.owner = this;
            this.components.Add(transformComponent);
            Engine.Register(this);
            foreach (Type t in components)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        /// <summary>The object's Transform (a RectTransform for UI objects).</summary>
        public Transform transform => transformComponent;

        /// <summary>This object.</summary>
        public GameObject gameObject => this;

        /// <summary>The tag ("Untagged" by default).</summary>
        public string tag { get; set; } = "Untagged";

        /// <summary>The scene the object belongs to.</summary>
        public Scene scene => new Scene(Root.sceneData);

        /// <summary>The object's own active flag.</summary>
        public bool activeSelf => active;

        /// <summary>Active itself and all its parents.</summary>
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transformComponent; t != null; t = t.parent)
                    if (!t.owner.active) return false;
                return true;
            }
        }

        internal GameObject Root
        {
            get
            {
                Transform t = transformComponent;
                while (t.parent != null) t = t.parent;
                return t.owner;
            }
        }

        /// <summary>Activates or deactivates the object, raising OnEnable/OnDisable through its subtree.</summary>
        public void SetActive(bool value)
        {
            if (active == value || isDestroyed) return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (was == now) return;
            if (now) Engine.ActivateTree(this); else Engine.DeactivateTree(this);
        }

        /// <summary>True when the tag matches.</summary>
        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Adds a component of type T; Awake/OnEnable run now if the object is active.</summary>
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds a component of the type; Awake/OnEnable run now if the object is active.</summary>
        public Component AddComponent(Type type)
        {
            Component c = AddComponentRaw(type);
            if (c is RectTransform) return c;
            SerializedFields.InitFields(c);
            if (activeInHierarchy) Engine.ActivateComponent(c);
            return c;
        }

        internal Component AddComponentRaw(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(transformComponent is RectTransform))
                    transformComponent = Transform.ReplaceWithRect(transformComponent);
                return transformComponent;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            Engine.RegisterComponent(c);
            return c;
        }

        /// <summary>The first component of type T (class or interface), or null.</summary>
        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.isDestroyed) return t;
            return default;
        }

        /// <summary>The first component of the type, or null.</summary>
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.isDestroyed) return c;
            return null;
        }

        /// <summary>All components of type T.</summary>
        public T[] GetComponents<T>() => components.Where(c => !c.isDestroyed).OfType<T>().ToArray();

        /// <summary>First T on this object or its descendants.</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            foreach (T t in InChildren<T>(includeInactive)) return t;
            return default;
        }

        /// <summary>All T on this object and its descendants.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => InChildren<T>(includeInactive).ToArray();

        private IEnumerable<T> InChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            foreach (T t in GetComponents<T>()) yield return t;
            foreach (Transform child in transformComponent.children.ToArray())
                foreach (T t in child.owner.InChildren<T>(includeInactive)) yield return t;
        }

        /// <summary>First T on this object or its ancestors.</summary>
        public T GetComponentInParent<T>(bool includeInactive = false)
        {
            for (Transform t = transformComponent; t != null; t = t.parent)
            {
                if (!includeInactive && !t.owner.activeInHierarchy) continue;
                T c = t.owner.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        /// <summary>The first active GameObject with the name (a "a/b" path is followed through children).</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (go.name != parts[0] || !go.activeInHierarchy) continue;
                Transform t = go.transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        /// <summary>The first active GameObject with the tag.</summary>
        public static GameObject FindGameObjectWithTag(string tag)
            => Engine.LiveObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }
}
