// Stand-in for the articy:draft Unity runtime's TextConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a text property (read-only data).</summary>
    public class TextConstraint
    {
        /// <summary>Creates the constraint (its values are not read here).</summary>
        public TextConstraint(double aMaxLength, string aDefaultValue, string aPlaceholder, bool aIsLocalized, bool aAllowLinebreaks)
        {
        }
    }
}
