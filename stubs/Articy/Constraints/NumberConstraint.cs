// Stand-in for the articy:draft Unity runtime's NumberConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a number property (read-only data).</summary>
    public class NumberConstraint
    {
        /// <summary>Creates the constraint (its values are not read here).</summary>
        public NumberConstraint(double aMinValue, double aMaxValue, double aPrecision, double aDefaultValue, double aStepSize, string aUnit)
        {
        }
    }
}
