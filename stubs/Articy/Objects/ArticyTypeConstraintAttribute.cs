// Stand-in for the articy:draft Unity runtime's ArticyTypeConstraintAttribute (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>Restricts an ArticyRef field (in the inspector) to objects of a type.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ArticyTypeConstraintAttribute : Attribute
    {
        /// <summary>Takes the allowed type (only the inspector uses it).</summary>
        public ArticyTypeConstraintAttribute(Type aType)
        {
        }
    }
}
