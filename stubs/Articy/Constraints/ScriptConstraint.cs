// Stand-in for the articy:draft Unity runtime's ScriptConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a script property (read-only data).</summary>
    public class ScriptConstraint
    {
        /// <summary>Creates the constraint.</summary>
        public ScriptConstraint(string aScriptType, string aDefaultValue)
        {
            ScriptType = aScriptType;
            DefaultValue = aDefaultValue;
        }

        /// <summary>The constraint's ScriptType.</summary>
        public string ScriptType { get; private set; }

        /// <summary>The constraint's DefaultValue.</summary>
        public string DefaultValue { get; private set; }
    }
}
