// Stand-in for the articy:draft Unity runtime's NumberConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a number property (read-only data).</summary>
    public class NumberConstraint
    {
        /// <summary>Creates the constraint.</summary>
        public NumberConstraint(double aMinValue, double aMaxValue, double aPrecision, double aDefaultValue, double aStepSize, string aUnit)
        {
            MinValue = aMinValue;
            MaxValue = aMaxValue;
            Precision = aPrecision;
            DefaultValue = aDefaultValue;
            StepSize = aStepSize;
            Unit = aUnit;
        }

        /// <summary>The constraint's MinValue.</summary>
        public double MinValue { get; private set; }

        /// <summary>The constraint's MaxValue.</summary>
        public double MaxValue { get; private set; }

        /// <summary>The constraint's Precision.</summary>
        public double Precision { get; private set; }

        /// <summary>The constraint's DefaultValue.</summary>
        public double DefaultValue { get; private set; }

        /// <summary>The constraint's StepSize.</summary>
        public double StepSize { get; private set; }

        /// <summary>The constraint's Unit.</summary>
        public string Unit { get; private set; }
    }
}
