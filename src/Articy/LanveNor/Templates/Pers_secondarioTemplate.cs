/*
 * Stores one template's serialized owner ids and a single DefaultBasicCharacterFeature_02 feature
 * held in a value wrapper. Assigning OwnerId or OwnerInstanceId records the value and copies it
 * into the feature. CloneObject produces a separate template whose feature is a clone parented to
 * it, with OwnerId carried over. setProp and getProp resolve paths beginning
 * "DefaultBasicCharacterFeature_02." by passing the rest to the feature.
 * Pers_secondarioTemplateConstraint holds a matching constraint object.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class Pers_secondarioTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Serialized by Unity despite being private, so it is kept with the saved template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// Created at construction, so the feature property can read and write through it straight
        /// away.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueDefaultBasicCharacterFeature_02Feature mDefaultBasicCharacterFeature_02 = new ArticyValueDefaultBasicCharacterFeature_02Feature();

        public Articy.LanveNor.Features.DefaultBasicCharacterFeature_02Feature DefaultBasicCharacterFeature_02 {
            get {
                return this.mDefaultBasicCharacterFeature_02.GetValue();
            }
            set {
                this.mDefaultBasicCharacterFeature_02.SetValue(value);
            }
        }

        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;

                // Keeps the feature's owner id equal to the template's by writing through the
                // feature getter.
                this.DefaultBasicCharacterFeature_02.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                // Same forwarding for the instance id.
                this.DefaultBasicCharacterFeature_02.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// Casting throws InvalidCastException if aClone is another type. A null feature is not
        /// cloned. Otherwise the copy is parented to the clone. Assigning OwnerId last pushes the
        /// id into that copy. OwnerInstanceId is not carried over by this method.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            Pers_secondarioTemplate clone = (Pers_secondarioTemplate)aClone;
            if ((this.DefaultBasicCharacterFeature_02 != null)) {
                clone.DefaultBasicCharacterFeature_02 = ((Articy.LanveNor.Features.DefaultBasicCharacterFeature_02Feature)(this.DefaultBasicCharacterFeature_02.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        /// <summary>
        /// Creates the target instance and has CloneProperties populate it.
        /// </summary>
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            Pers_secondarioTemplate cloned = new Pers_secondarioTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// Returns false for every name given.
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
            // The path is cut at its first dot. For "DefaultBasicCharacterFeature_02.Age.Max", the
            // feature gets "Age.Max". Without a dot, or with any other leading segment, including
            // a differently cased one, the call does nothing.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "DefaultBasicCharacterFeature_02")) {
                    this.DefaultBasicCharacterFeature_02.setProp(childPath, aValue);
                }
            }
        }

        /// <summary>
        /// This method gets a typed property value by property path.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // Uses the same split. It returns the feature's proxy on a match and null otherwise.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "DefaultBasicCharacterFeature_02")) {
                    return this.DefaultBasicCharacterFeature_02.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// One constraint object, created with the instance and returned unchanged by its getter.
    /// </summary>
    public class Pers_secondarioTemplateConstraint {

        private Articy.LanveNor.Features.DefaultBasicCharacterFeature_02FeatureConstraint mDefaultBasicCharacterFeature_02 = new Articy.LanveNor.Features.DefaultBasicCharacterFeature_02FeatureConstraint();

        public Articy.LanveNor.Features.DefaultBasicCharacterFeature_02FeatureConstraint DefaultBasicCharacterFeature_02 {
            get {
                return this.mDefaultBasicCharacterFeature_02;
            }
        }
    }
}
