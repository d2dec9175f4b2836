/*
 * Stores a template's serialized owner id pair and a single SkillData feature behind a value
 * wrapper. Owner values assigned to the template are also written into SkillData. Cloning builds a
 * new template, copies the feature under it and then assigns OwnerId. Paths starting "SkillData."
 * are resolved by the feature. SkillTemplateTemplateConstraint holds one SkillData constraint
 * object.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class SkillTemplateTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Kept private but serialized by Unity, so the id travels with the saved template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// Created with the instance so the SkillData accessors have a wrapper to delegate to.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueSkillDataFeature mSkillData = new ArticyValueSkillDataFeature();

        public Articy.LanveNor.Features.SkillDataFeature SkillData {
            get {
                return this.mSkillData.GetValue();
            }
            set {
                this.mSkillData.SetValue(value);
            }
        }

        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;

                // Passes the same id into the feature, read through its getter.
                this.SkillData.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                this.SkillData.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException unless aClone is a SkillTemplateTemplate. A
        /// non-null SkillData is copied with the clone as its parent. OwnerId is set last so the
        /// new copy receives it. OwnerInstanceId is not copied.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            SkillTemplateTemplate clone = (SkillTemplateTemplate)aClone;
            if ((this.SkillData != null)) {
                clone.SkillData = ((Articy.LanveNor.Features.SkillDataFeature)(this.SkillData.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        /// <summary>
        /// Returns a fresh template populated by CloneProperties, typed as object.
        /// </summary>
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            SkillTemplateTemplate cloned = new SkillTemplateTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// Gives false for every name passed in.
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
            // Splits at the first dot. "SkillData.Level" hands "Level" to the feature. A dot-free
            // path or another prefix makes the call a no-op.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "SkillData")) {
                    this.SkillData.setProp(childPath, aValue);
                }
            }
        }

        /// <summary>
        /// This method gets a typed property value by property path.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // Same routing as setProp. Unmatched or dot-free paths return null.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "SkillData")) {
                    return this.SkillData.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Owns one SkillData constraint object built at construction, and the read-only getter returns
    /// it each time.
    /// </summary>
    public class SkillTemplateTemplateConstraint {

        private Articy.LanveNor.Features.SkillDataFeatureConstraint mSkillData = new Articy.LanveNor.Features.SkillDataFeatureConstraint();

        public Articy.LanveNor.Features.SkillDataFeatureConstraint SkillData {
            get {
                return this.mSkillData;
            }
        }
    }
}
