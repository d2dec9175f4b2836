/*
 * Holds a template's serialized owner id pair and one ActorData feature stored behind a value
 * wrapper. The owner setters write through to the feature, so both report the same owner. Cloning
 * creates a new template, clones the feature under it and then copies OwnerId. setProp and getProp
 * forward "ActorData.…" paths to the feature. ObjectInteractionTemplateConstraint exposes one
 * ActorData constraint object.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class ObjectInteractionTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Marked for Unity serialization so this private owner id persists with the template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// Initialized here so ActorData reads and writes have a wrapper from construction on.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueActorDataFeature mActorData = new ArticyValueActorDataFeature();

        public Articy.LanveNor.Features.ActorDataFeature ActorData {
            get {
                return this.mActorData.GetValue();
            }
            set {
                this.mActorData.SetValue(value);
            }
        }

        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;

                // Fetches the feature through its getter and stamps the same owner id on it.
                this.ActorData.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                this.ActorData.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// Throws InvalidCastException unless aClone is an ObjectInteractionTemplate. The feature
        /// is copied with the clone as its parent. Setting OwnerId afterwards lets the setter reach
        /// the new feature. OwnerInstanceId is left as the clone has it.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            ObjectInteractionTemplate clone = (ObjectInteractionTemplate)aClone;
            if ((this.ActorData != null)) {
                clone.ActorData = ((Articy.LanveNor.Features.ActorDataFeature)(this.ActorData.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        /// <summary>
        /// Builds an empty template and lets CloneProperties copy the feature and owner id into it
        /// before returning it as object.
        /// </summary>
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            ObjectInteractionTemplate cloned = new ObjectInteractionTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// Always false: this template reports no overwritten localized property, whatever name is
        /// passed.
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
            // Only the text before the first dot picks the target, and the rest goes to ActorData
            // unchanged. For example, "ActorData.Name" sends "Name". Paths without a dot, or with
            // another prefix, are ignored without error.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "ActorData")) {
                    this.ActorData.setProp(childPath, aValue);
                }
            }
        }

        /// <summary>
        /// This method gets a typed property value by property path.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // Mirrors setProp; any unmatched or dot-free path returns null.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "ActorData")) {
                    return this.ActorData.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Owns a single ActorData constraint object made at construction. The read-only getter returns
    /// that same object each time.
    /// </summary>
    public class ObjectInteractionTemplateConstraint {

        private Articy.LanveNor.Features.ActorDataFeatureConstraint mActorData = new Articy.LanveNor.Features.ActorDataFeatureConstraint();

        public Articy.LanveNor.Features.ActorDataFeatureConstraint ActorData {
            get {
                return this.mActorData;
            }
        }
    }
}
