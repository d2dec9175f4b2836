// Stand-in helper for the articy runtime: the defaults Unity's serializer gives serialized fields.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

namespace Articy.Unity.Utils
{
    /// <summary>
    /// Unity's serializer never leaves a serialized string, list or serializable class null (assets
    /// may be null). These helpers give a loaded object the same state.
    /// </summary>
    public static class SerializedDefaults
    {
        /// <summary>The value Unity's serializer gives a field of type aType when the data has none.</summary>
        public static object NewDefault(Type aType)
        {
            if (aType == typeof(string))
            {
                return "";
            }
            if (aType.IsValueType)
            {
                return Activator.CreateInstance(aType);
            }
            if (aType.IsArray)
            {
                return Array.CreateInstance(aType.GetElementType(), 0);
            }
            if (typeof(IList).IsAssignableFrom(aType) && !aType.IsAbstract && aType.GetConstructor(Type.EmptyTypes) != null)
            {
                return Activator.CreateInstance(aType);
            }
            if (IsSerializableClass(aType))
            {
                return Activator.CreateInstance(aType, true);
            }
            return null;
        }

        /// <summary>True for a plain [Serializable] class that Unity serializes inline.</summary>
        public static bool IsSerializableClass(Type aType)
        {
            return aType.IsClass && !aType.IsAbstract && aType.IsSerializable && !typeof(UnityEngine.Object).IsAssignableFrom(aType)
                && !typeof(Delegate).IsAssignableFrom(aType) && aType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }

        /// <summary>True for a field Unity would serialize: public, or private with [SerializeField].</summary>
        public static bool IsSerializedField(FieldInfo aField)
        {
            return !aField.IsStatic && !aField.IsInitOnly && !aField.IsNotSerialized
                && (aField.IsPublic || aField.IsDefined(typeof(SerializeField), true));
        }

        /// <summary>Fills the null serialized strings, lists and serializable classes of aTarget, nested up to a depth.</summary>
        public static void FillNulls(object aTarget, int aDepth = 0)
        {
            if (aTarget == null || aDepth > 7)
            {
                return;
            }
            for (var type = aTarget.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerializedField(field) || field.FieldType.IsValueType)
                    {
                        continue;
                    }
                    var value = field.GetValue(aTarget);
                    if (value == null)
                    {
                        value = NewDefault(field.FieldType);
                        if (value == null)
                        {
                            continue;
                        }
                        field.SetValue(aTarget, value);
                    }
                    if (IsSerializableClass(value.GetType()))
                    {
                        FillNulls(value, aDepth + 1);
                    }
                }
            }
        }
    }
}
