// Stand-in for the articy:draft Unity runtime's ReferenceStripConstraint (articy runtime, not available here).
namespace Articy.Unity.Constraints
{
    /// <summary>The constraints articy:draft puts on a reference strip (read-only data).</summary>
    public class ReferenceStripConstraint
    {
        /// <summary>Creates the constraint.</summary>
        public ReferenceStripConstraint(int aMaxElements, string aAllowedTypes, string aAllowedTemplates, string aAllowedAssetCategories, string aAllowedSpeakerTemplates)
        {
            MaxElements = aMaxElements;
            AllowedTypes = aAllowedTypes;
            AllowedTemplates = aAllowedTemplates;
            AllowedAssetCategories = aAllowedAssetCategories;
            AllowedSpeakerTemplates = aAllowedSpeakerTemplates;
        }

        /// <summary>The constraint's MaxElements.</summary>
        public int MaxElements { get; private set; }

        /// <summary>The constraint's AllowedTypes.</summary>
        public string AllowedTypes { get; private set; }

        /// <summary>The constraint's AllowedTemplates.</summary>
        public string AllowedTemplates { get; private set; }

        /// <summary>The constraint's AllowedAssetCategories.</summary>
        public string AllowedAssetCategories { get; private set; }

        /// <summary>The constraint's AllowedSpeakerTemplates.</summary>
        public string AllowedSpeakerTemplates { get; private set; }
    }
}
