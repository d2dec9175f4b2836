// Stand-in for the articy:draft Unity runtime's EnumConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on an enum property (read-only data).</summary>
    public class EnumConstraint
    {
        /// <summary>Creates the constraint (its values are not read here).</summary>
        public EnumConstraint(bool aAllowsMultipleValues, string aSortOrder)
        {
        }
    }
}
