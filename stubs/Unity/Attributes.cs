// Stand-in for UnityEngine's inspector and serialization attributes (Unity engine, not available here).
using System;

namespace UnityEngine
{
    /// <summary>Base of inspector drawing attributes.</summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute { }

    /// <summary>Makes a non-public field serialized.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    /// <summary>Hides a serialized field in the Inspector.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>A header above fields in the Inspector.</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        /// <summary>The header text.</summary>
        public readonly string header;
        /// <summary>Creates the header.</summary>
        public HeaderAttribute(string header) { this.header = header; }
    }

    /// <summary>Limits a number field to a minimum in the Inspector.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MinAttribute : PropertyAttribute
    {
        /// <summary>The minimum.</summary>
        public readonly float min;
        /// <summary>Creates the attribute.</summary>
        public MinAttribute(float min) { this.min = min; }
    }

    /// <summary>Components that AddComponent adds first when they are missing.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>Required component types.</summary>
        public Type m_Type0, m_Type1;
        /// <summary>Requires one component.</summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        /// <summary>Requires two components.</summary>
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }

    /// <summary>Lists a ScriptableObject type in the Create menu.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        /// <summary>Default file name.</summary>
        public string fileName { get; set; }
        /// <summary>Menu path.</summary>
        public string menuName { get; set; }
        /// <summary>Menu position.</summary>
        public int order { get; set; }
    }
}
