// Stand-in for the articy:draft Unity runtime's ArticyCodeGenerationHashAttribute (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>The hash of the export the generated code was made from.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ArticyCodeGenerationHashAttribute : Attribute
    {
        /// <summary>Records the hash.</summary>
        public ArticyCodeGenerationHashAttribute(long aHash)
        {
            Hash = aHash;
        }

        /// <summary>The hash.</summary>
        public long Hash { get; private set; }
    }
}
