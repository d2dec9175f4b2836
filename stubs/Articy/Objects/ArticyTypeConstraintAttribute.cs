// Stand-in for the articy:draft Unity runtime's ArticyTypeConstraintAttribute (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>Restricts an ArticyRef field (in the inspector) to objects of a type.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ArticyTypeConstraintAttribute : Attribute
    {
        /// <summary>Records the allowed type.</summary>
        public ArticyTypeConstraintAttribute(Type aType)
        {
            AllowedType = aType;
        }

        /// <summary>The allowed type.</summary>
        public Type AllowedType { get; private set; }
    }
}
