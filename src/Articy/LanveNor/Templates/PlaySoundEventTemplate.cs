/*
 * Holds a template's serialized owner id pair and one Soundfile feature behind a value wrapper.
 * The owner setters write the new value into the feature as well, so both share the owner. Cloning
 * copies the feature under a new template and then reassigns OwnerId. Dotted paths starting
 * "Soundfile." are read and written through the feature. PlaySoundEventTemplateConstraint exposes
 * a single Soundfile constraint object.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class PlaySoundEventTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Unity serializes this private field, so the owner id is stored with the template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// Made with the instance, so Soundfile accessors always start from a wrapper.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueSoundfileFeature mSoundfile = new ArticyValueSoundfileFeature();

        public Articy.LanveNor.Features.SoundfileFeature Soundfile {
            get {
                return this.mSoundfile.GetValue();
            }
            set {
                this.mSoundfile.SetValue(value);
            }
        }

        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;

                // Copies the id onto the feature obtained through the getter.
                this.Soundfile.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                this.Soundfile.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// aClone must be a PlaySoundEventTemplate or the cast fails with InvalidCastException. A
        /// non-null Soundfile is cloned with the new template as its parent. OwnerId is set
        /// afterwards, so the setter writes into that clone. OwnerInstanceId is not copied.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            PlaySoundEventTemplate clone = (PlaySoundEventTemplate)aClone;
            if ((this.Soundfile != null)) {
                clone.Soundfile = ((Articy.LanveNor.Features.SoundfileFeature)(this.Soundfile.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        /// <summary>
        /// Produces a detached copy by creating an empty template and running CloneProperties on
        /// it.
        /// </summary>
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            PlaySoundEventTemplate cloned = new PlaySoundEventTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// Reports false for any name.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }

        /// <summary>
        /// This method sets a property value by property path.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            // Splits at the first dot. "Soundfile.Path" forwards "Path" to the feature. A missing
            // dot or another first segment leaves everything unchanged.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "Soundfile")) {
                    this.Soundfile.setProp(childPath, aValue);
                }
            }
        }

        /// <summary>
        /// This method gets a typed property value by property path.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // Null is returned whenever the path has no dot or does not start with Soundfile.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "Soundfile")) {
                    return this.Soundfile.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Keeps one Soundfile constraint object from construction, and the getter returns it each
    /// time.
    /// </summary>
    public class PlaySoundEventTemplateConstraint {

        private Articy.LanveNor.Features.SoundfileFeatureConstraint mSoundfile = new Articy.LanveNor.Features.SoundfileFeatureConstraint();

        public Articy.LanveNor.Features.SoundfileFeatureConstraint Soundfile {
            get {
                return this.mSoundfile;
            }
        }
    }
}
