// Stand-in for the articy:draft Unity runtime's Transformation (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>The placement of a location object (no caller reads its values).</summary>
    [Serializable]
    public class Transformation
    {
        /// <summary>A new transformation of its own.</summary>
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            return new Transformation();
        }
    }
}
