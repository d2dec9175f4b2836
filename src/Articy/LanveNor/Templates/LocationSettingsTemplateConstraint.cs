namespace Articy.LanveNor.Templates
{
    /// <summary>
    /// Holds one constraint object per feature of LocationSettingsTemplate. Each is created once
    /// and handed out by a getter-only property.
    /// </summary>
    public class LocationSettingsTemplateConstraint
    {
        private Articy.LanveNor.Features.SoundfileFeatureConstraint mSoundfile = new Articy.LanveNor.Features.SoundfileFeatureConstraint();
        private Articy.LanveNor.Features.LocationSettingsFeatureConstraint mLocationSettings = new Articy.LanveNor.Features.LocationSettingsFeatureConstraint();

        /// <summary>
        /// Constraints of the Soundfile feature.
        /// </summary>
        public Articy.LanveNor.Features.SoundfileFeatureConstraint Soundfile
        {
            get {
                return this.mSoundfile;
            }
        }
        /// <summary>
        /// Constraints of the LocationSettings feature.
        /// </summary>
        public Articy.LanveNor.Features.LocationSettingsFeatureConstraint LocationSettings
        {
            get {
                return this.mLocationSettings;
            }
        }
    }
}
