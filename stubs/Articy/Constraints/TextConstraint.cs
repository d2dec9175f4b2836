// Stand-in for the articy:draft Unity runtime's TextConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a text property (read-only data).</summary>
    public class TextConstraint
    {
        /// <summary>Creates the constraint.</summary>
        public TextConstraint(double aMaxLength, string aDefaultValue, string aPlaceholder, bool aIsLocalized, bool aAllowLinebreaks)
        {
            MaxLength = aMaxLength;
            DefaultValue = aDefaultValue;
            Placeholder = aPlaceholder;
            IsLocalized = aIsLocalized;
            AllowLinebreaks = aAllowLinebreaks;
        }

        /// <summary>The constraint's MaxLength.</summary>
        public double MaxLength { get; private set; }

        /// <summary>The constraint's DefaultValue.</summary>
        public string DefaultValue { get; private set; }

        /// <summary>The constraint's Placeholder.</summary>
        public string Placeholder { get; private set; }

        /// <summary>The constraint's IsLocalized.</summary>
        public bool IsLocalized { get; private set; }

        /// <summary>The constraint's AllowLinebreaks.</summary>
        public bool AllowLinebreaks { get; private set; }
    }
}
