// Stand-in for the articy:draft Unity runtime's EnumConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on an enum property (read-only data).</summary>
    public class EnumConstraint
    {
        /// <summary>Creates the constraint.</summary>
        public EnumConstraint(bool aAllowsMultipleValues, string aSortOrder)
        {
            AllowsMultipleValues = aAllowsMultipleValues;
            SortOrder = aSortOrder;
        }

        /// <summary>The constraint's AllowsMultipleValues.</summary>
        public bool AllowsMultipleValues { get; private set; }

        /// <summary>The constraint's SortOrder.</summary>
        public string SortOrder { get; private set; }
    }
}
