// Stand-in for the articy:draft Unity runtime's BooleanConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a boolean property (read-only data).</summary>
    public class BooleanConstraint
    {
        /// <summary>Creates the constraint.</summary>
        public BooleanConstraint(bool aDefaultValue)
        {
            DefaultValue = aDefaultValue;
        }

        /// <summary>The constraint's DefaultValue.</summary>
        public bool DefaultValue { get; private set; }
    }
}
