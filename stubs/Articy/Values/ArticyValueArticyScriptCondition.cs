// Stand-in for the articy:draft Unity runtime's ArticyValueArticyScriptCondition (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>A serializable box around a condition script (an empty script when none is given).</summary>
    [Serializable]
    public class ArticyValueArticyScriptCondition : ArticyValue<ArticyScriptCondition>
    {
    }
}
