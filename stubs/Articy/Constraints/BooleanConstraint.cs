// Stand-in for the articy:draft Unity runtime's BooleanConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a boolean property (read-only data).</summary>
    public class BooleanConstraint
    {
        /// <summary>Creates the constraint (its values are not read here).</summary>
        public BooleanConstraint(bool aDefaultValue)
        {
        }
    }
}
