// Stand-in for the articy:draft Unity runtime's ReferenceStripConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a reference strip (read-only data).</summary>
    public class ReferenceStripConstraint
    {
        /// <summary>Creates the constraint (its values are not read here).</summary>
        public ReferenceStripConstraint(int aMaxElements, string aAllowedTypes, string aAllowedTemplates, string aAllowedAssetCategories, string aAllowedSpeakerTemplates)
        {
        }
    }
}
