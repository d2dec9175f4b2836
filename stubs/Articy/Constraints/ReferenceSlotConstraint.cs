// Stand-in for the articy:draft Unity runtime's ReferenceSlotConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a reference slot (read-only data).</summary>
    public class ReferenceSlotConstraint
    {
        /// <summary>Creates the constraint (its values are not read here).</summary>
        public ReferenceSlotConstraint(string aAllowedTypes, string aAllowedTemplates, string aAllowedAssetCategories, string aAllowedSpeakerTemplates)
        {
        }
    }
}
