// Stand-in for the articy:draft Unity runtime's ArticyValueArticyObject (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>A serializable box around a reference to an articy object.</summary>
    [Serializable]
    public class ArticyValueArticyObject : ArticyValue<ArticyObject>
    {
        /// <summary>A new wrapper holding the same reference.</summary>
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            var clone = new ArticyValueArticyObject();
            clone.SetValue(GetValue());
            return clone;
        }
    }
}
