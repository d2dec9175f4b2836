/*
 * Holds the serialized data for one template: an owner id pair plus a single NPC_Properties
 * feature kept inside a value wrapper. Setting either owner property stores the value and forwards
 * it into the feature, so the template and its feature carry the same owner. CloneObject creates a
 * fresh instance and CloneProperties fills it. setProp and getProp route dotted paths to the
 * feature. NPCTemplateConstraint holds one matching constraint object.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class NPCTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Private, but marked for Unity serialization, so the owner id is saved and loaded with
        /// the template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// The wrapper is created with the instance, so a new template has something to call
        /// GetValue and SetValue on.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueNPC_PropertiesFeature mNPC_Properties = new ArticyValueNPC_PropertiesFeature();

        public Articy.LanveNor.Features.NPC_PropertiesFeature NPC_Properties {
            get {
                return this.mNPC_Properties.GetValue();
            }
            set {
                this.mNPC_Properties.SetValue(value);
            }
        }

        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;

                // Goes through the getter and writes the same id into the feature, keeping the
                // feature's owner in step with the template's.
                this.NPC_Properties.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                this.NPC_Properties.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// aClone must be an NPCTemplate, or the cast throws InvalidCastException. The feature is
        /// cloned with the new template as its parent. OwnerId is assigned last, so its setter
        /// pushes the id into the freshly cloned feature rather than into the one it replaced.
        /// OwnerInstanceId is not copied here.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            NPCTemplate clone = (NPCTemplate)aClone;
            if ((this.NPC_Properties != null)) {
                clone.NPC_Properties = ((Articy.LanveNor.Features.NPC_PropertiesFeature)(this.NPC_Properties.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            NPCTemplate cloned = new NPCTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// Returns false for every name, so no localized property of this template counts as
        /// overwritten.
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
            // Splits only at the first dot: "NPC_Properties.A.B" gives currentPath
            // "NPC_Properties" and passes "A.B" whole to the feature. A path with no dot, or with
            // any other first segment, changes nothing. The match is case-sensitive.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "NPC_Properties")) {
                    this.NPC_Properties.setProp(childPath, aValue);
                }
            }
        }

        /// <summary>
        /// This method gets a typed property value by property path.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // Splits the same way as setProp, but returns null instead of doing nothing when there
            // is no dot or no matching first segment.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "NPC_Properties")) {
                    return this.NPC_Properties.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Holds one NPC_Properties constraint object, created with the instance. It has no setter, so
    /// the getter returns that same object each time.
    /// </summary>
    public class NPCTemplateConstraint {

        private Articy.LanveNor.Features.NPC_PropertiesFeatureConstraint mNPC_Properties = new Articy.LanveNor.Features.NPC_PropertiesFeatureConstraint();

        public Articy.LanveNor.Features.NPC_PropertiesFeatureConstraint NPC_Properties {
            get {
                return this.mNPC_Properties;
            }
        }
    }
}
