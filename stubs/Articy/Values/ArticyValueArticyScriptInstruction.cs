// Stand-in for the articy:draft Unity runtime's ArticyValueArticyScriptInstruction (articy runtime, not available here).
using System;

namespace Articy.Unity
{
    /// <summary>A serializable box around an instruction script (an empty script when none is given).</summary>
    [Serializable]
    public class ArticyValueArticyScriptInstruction : ArticyValue<ArticyScriptInstruction>
    {
    }
}
