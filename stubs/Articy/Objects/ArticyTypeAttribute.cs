// Stand-in for the articy:draft Unity runtime's ArticyTypeAttribute and ArticyEntityType (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>The articy kind of a generated class.</summary>
    public enum ArticyEntityType
    {
        /// <summary>A flow fragment.</summary>
        FlowFragment,
        /// <summary>A dialogue.</summary>
        Dialogue,
        /// <summary>A dialogue fragment.</summary>
        DialogueFragment,
        /// <summary>An entity.</summary>
        Entity,
        /// <summary>A location.</summary>
        Location,
        /// <summary>Anything else.</summary>
        Other
    }

    /// <summary>Names the articy kind and technical name of a generated class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ArticyTypeAttribute : Attribute
    {
        /// <summary>The articy kind.</summary>
        public ArticyEntityType Type { get; set; }

        /// <summary>The template's technical name.</summary>
        public string TechnicalName { get; set; }
    }
}
