// Stand-in for Unity's serializer rules (Unity engine, not available here): which fields are serialized and their default creation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>Unity's serialization rules, used by AddComponent, Instantiate and JsonUtility.</summary>
    internal static class SerializedFields
    {
        /// <summary>
        /// Nested plain serializable classes are created and filled only down to this depth here,
        /// unlike Unity, whose serializer goes down to a depth limit of 10 and warns when a type
        /// nests deeper.
        /// </summary>
        private const int MaxDepth = 7;

        internal static bool IsSerialized(FieldInfo f)
            => !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsNotSerialized
               && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        /// <summary>Serialized instance fields of the type and its bases, base fields first.</summary>
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            var levels = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component)
                 && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                levels.Insert(0, t);
            foreach (Type t in levels)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f) && IsSerializableType(f.FieldType)) yield return f;
        }

        internal static bool IsSerializableType(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && IsElementType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsElementType(t.GetGenericArguments()[0]);
            return IsElementType(t);
        }

        private static bool IsElementType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
            if (t.IsArray || t.IsGenericTypeDefinition) return false;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return false;
            if (typeof(UnityEventBase).IsAssignableFrom(t)) return true;
            if (t.Namespace != null && t.Namespace.StartsWith("UnityEngine") && t.IsValueType) return true;
            return t.IsSerializable && !(t.Namespace?.StartsWith("System") ?? false);
        }

        private static bool IsPlainSerializableClass(Type t)
            => t.IsClass && !typeof(Object).IsAssignableFrom(t) && t != typeof(string) && !t.IsArray && IsElementType(t)
               && !typeof(UnityEventBase).IsAssignableFrom(t);

        /// <summary>Creates the serializable fields left null (UnityEvents, [Serializable] classes, lists, arrays, strings), as Unity's serializer does.</summary>
        internal static void InitFields(object obj, int depth = 0)
        {
            if (obj == null || depth > MaxDepth) return;
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                object value = f.GetValue(obj);
                Type t = f.FieldType;
                if (value == null)
                {
                    value = CreateDefault(t, depth);
                    if (value != null) f.SetValue(obj, value);
                }
                else if (IsPlainSerializableClass(t)) InitFields(value, depth + 1);
            }
        }

        internal static object CreateDefault(Type t, int depth)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
            if (typeof(UnityEventBase).IsAssignableFrom(t)) return Activator.CreateInstance(t, true);
            if (IsPlainSerializableClass(t) && depth < MaxDepth)
            {
                object o = NewInstance(t);
                InitFields(o, depth + 1);
                return o;
            }
            return null;
        }

        internal static object NewInstance(Type t)
            => t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
    }
}
