// Stand-in for the articy:draft Unity runtime's ArticyValueArticyModelList (articy runtime, not available here).
using System;
using System.Collections.Generic;

namespace Articy.Unity
{
    /// <summary>A serializable box around a list of articy object references (never null).</summary>
    [Serializable]
    public class ArticyValueArticyModelList : ArticyValue<List<ArticyObject>>, IArticyCustomValueClone
    {
        /// <summary>Gives aTarget (another model list wrapper) its own copy of the list.</summary>
        public void CustomClone(IArticyCustomValueClone aTarget)
        {
            ((ArticyValueArticyModelList)aTarget).SetValue(new List<ArticyObject>(GetValue() ?? new List<ArticyObject>()));
        }
    }
}
