// Stand-in for Unity's Instantiate (Unity engine, not available here): deep clone with internal references remapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>Deep-clones GameObject hierarchies as Object.Instantiate does.</summary>
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyAllFields(original, copy, new Dictionary<Object, Object>(), typeof(Object));
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            Engine.BeginDefer();
            GameObject clone;
            try
            {
                clone = CloneTree(src, parent, map, pairs);
                clone.name = src.name + "(Clone)";
                foreach (var (from, to) in pairs) CopyComponent(from, to, map);
            }
            finally
            {
                Engine.EndDefer();
            }
            return original is GameObject ? clone : map[original];
        }

        private static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var g = src.transform is RectTransform ? new GameObject(src.name, typeof(RectTransform)) : new GameObject(src.name);
            g.tag = src.tag;
            g.SetActive(src.activeSelf);
            map[src] = g;
            map[src.transform] = g.transform;
            Transform st = src.transform, gt = g.transform;
            if (parent != null) gt.SetParent(parent, false);
            gt.localPosition = st.localPosition;
            gt.localRotation = st.localRotation;
            gt.localScale = st.localScale;
            if (st is RectTransform sr && gt is RectTransform gr)
            {
                gr.anchorMin = sr.anchorMin;
                gr.anchorMax = sr.anchorMax;
                gr.sizeDelta = sr.sizeDelta;
                gr.pivot = sr.pivot;
            }
            foreach (Component c in src.components)
            {
                if (c is Transform || c.isDestroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.owner = g;
                g.components.Add(nc);
                Engine.RegisterComponent(nc);
                map[c] = nc;
                pairs.Add((c, nc));
            }
            foreach (Transform child in st.children) CloneTree(child.owner, gt, map, pairs);
            return g;
        }

        private static void CopyComponent(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour fb && to is Behaviour tb) tb.enabled = fb.enabled;
            CopyAllFields(from, to, map, null);
        }

        /// <summary>Copies serialized fields of project types, and all fields of stand-in types (their native state).</summary>
        private static void CopyAllFields(object from, object to, Dictionary<Object, Object> map, Type stop, int depth = 0)
        {
            Assembly stubs = typeof(Object).Assembly;
            for (Type t = from.GetType(); t != null && t != typeof(object) && t != stop && t != typeof(Object) && t != typeof(Component)
                 && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
            {
                bool standIn = t.Assembly == stubs;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsLiteral || f.IsStatic) continue;
                    if (standIn ? typeof(Delegate).IsAssignableFrom(f.FieldType) || f.IsInitOnly && !f.FieldType.IsValueType
                                : !SerializedFields.IsSerialized(f) || !SerializedFields.IsSerializableType(f.FieldType)) continue;
                    f.SetValue(to, CloneValue(f.GetValue(from), map, depth));
                }
            }
        }

        private static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object m) ? m : o;
                case string _: return v;
                case UnityEventBase e: return CloneEvent(e, map);
                case Delegate _: return v;
                case Array a:
                    {
                        var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                        for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), map, depth + 1), i);
                        return copy;
                    }
            }
            Type t = v.GetType();
            if (t.IsValueType) return v;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v) list.Add(CloneValue(item, map, depth + 1));
                return list;
            }
            if (t.IsSerializable && depth < 10 && (t.Namespace == null || !t.Namespace.StartsWith("System")))
            {
                // Unity's Instantiate serializes the original and deserializes the copy, so the
                // callbacks run on both (a SerializedDictionary rebuilds its entries from its lists).
                (v as ISerializationCallbackReceiver)?.OnBeforeSerialize();
                object copy = SerializedFields.NewInstance(t);
                CopyAllFields(v, copy, map, null, depth + 1);
                (copy as ISerializationCallbackReceiver)?.OnAfterDeserialize();
                return copy;
            }
            return v;
        }

        private static UnityEventBase CloneEvent(UnityEventBase e, Dictionary<Object, Object> map)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(e.GetType(), true);
            // Every delegate in listeners is carried over, rebound to the copy when its target is
            // an object in the cloned tree. Unity's Instantiate carries over only persistent
            // listeners and drops those added with AddListener.
            foreach (Delegate d in e.listeners)
                copy.listeners.Add(d.Target is Object o && map.TryGetValue(o, out Object m)
                    ? Delegate.CreateDelegate(d.GetType(), m, d.Method)
                    : d);
            return copy;
        }
    }
}
