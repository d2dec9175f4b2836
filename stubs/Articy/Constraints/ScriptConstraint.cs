// Stand-in for the articy:draft Unity runtime's ScriptConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a script property (read-only data).</summary>
    public class ScriptConstraint
    {
        /// <summary>Creates the constraint (its values are not read here).</summary>
        public ScriptConstraint(string aScriptType, string aDefaultValue)
        {
        }
    }
}
