/*
 * Holds the serialized owner id pair for a template together with three features,
 * QuestObjectSingleData, QuestBaseData and VariableBinding, each in its own value wrapper. The
 * owner setters write every new value into all three features in that order, so the template and
 * its features share one owner. CloneProperties copies each non-null feature independently under
 * the new template, then copies OwnerId so the setter reaches all three copies. setProp and
 * getProp select a feature by the text before the first dot and hand it the rest.
 * QuestTemplateConstraint mirrors the three features with one constraint object each.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class QuestTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Private but Unity-serialized, so the owner id persists with the template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// Each of the three wrappers is created with the instance, so none of the feature
        /// properties starts without a wrapper.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueQuestObjectSingleDataFeature mQuestObjectSingleData = new ArticyValueQuestObjectSingleDataFeature();

        [UnityEngine.SerializeField()]
        private ArticyValueQuestBaseDataFeature mQuestBaseData = new ArticyValueQuestBaseDataFeature();

        [UnityEngine.SerializeField()]
        private ArticyValueVariableBindingFeature mVariableBinding = new ArticyValueVariableBindingFeature();

        /// <summary>
        /// Reads and writes go through the wrapper's GetValue and SetValue rather than a plain
        /// field, as for the other two features.
        /// </summary>
        public Articy.LanveNor.Features.QuestObjectSingleDataFeature QuestObjectSingleData {
            get {
                return this.mQuestObjectSingleData.GetValue();
            }
            set {
                this.mQuestObjectSingleData.SetValue(value);
            }
        }

        public Articy.LanveNor.Features.QuestBaseDataFeature QuestBaseData {
            get {
                return this.mQuestBaseData.GetValue();
            }
            set {
                this.mQuestBaseData.SetValue(value);
            }
        }

        public Articy.LanveNor.Features.VariableBindingFeature VariableBinding {
            get {
                return this.mVariableBinding.GetValue();
            }
            set {
                this.mVariableBinding.SetValue(value);
            }
        }

        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;

                // Updates the three features one after another, each fetched through its getter,
                // so all carry the template's owner id.
                this.QuestObjectSingleData.OwnerId = value;

                this.QuestBaseData.OwnerId = value;

                this.VariableBinding.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                // Forwards the instance id to all three features in the same order.
                this.QuestObjectSingleData.OwnerInstanceId = value;

                this.QuestBaseData.OwnerInstanceId = value;

                this.VariableBinding.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// aClone must be a QuestTemplate, or the cast throws InvalidCastException. Each feature
        /// has its own null check, so a null QuestBaseData, for instance, does not prevent
        /// VariableBinding from being cloned. Every copy is parented to the clone. OwnerId is
        /// assigned only after all three are in place, so the setter stamps the id on the copies.
        /// OwnerInstanceId is not copied.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            QuestTemplate clone = (QuestTemplate)aClone;
            if ((this.QuestObjectSingleData != null)) {
                clone.QuestObjectSingleData = ((Articy.LanveNor.Features.QuestObjectSingleDataFeature)(this.QuestObjectSingleData.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.QuestBaseData != null)) {
                clone.QuestBaseData = ((Articy.LanveNor.Features.QuestBaseDataFeature)(this.QuestBaseData.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.VariableBinding != null)) {
                clone.VariableBinding = ((Articy.LanveNor.Features.VariableBindingFeature)(this.VariableBinding.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        /// <summary>
        /// Creates an empty QuestTemplate and fills it via CloneProperties. The result is returned
        /// as object.
        /// </summary>
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            QuestTemplate cloned = new QuestTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// False for any property name, so no localized property is reported as overwritten.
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
            // Only the first dot counts. For "VariableBinding.Value", currentPath is
            // "VariableBinding" and the feature receives "Value". The three checks are independent
            // ifs, but the names are distinct, so at most one feature is called. Paths without a
            // dot, or with an unknown or differently cased first segment, change nothing.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "QuestObjectSingleData")) {
                    this.QuestObjectSingleData.setProp(childPath, aValue);
                }
                if ((currentPath == "QuestBaseData")) {
                    this.QuestBaseData.setProp(childPath, aValue);
                }
                if ((currentPath == "VariableBinding")) {
                    this.VariableBinding.setProp(childPath, aValue);
                }
            }
        }

        /// <summary>
        /// This method gets a typed property value by property path.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // Returns the proxy from whichever feature matches first. A path with no dot or no
            // matching prefix returns null.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "QuestObjectSingleData")) {
                    return this.QuestObjectSingleData.getProp(childPath);
                }
                if ((currentPath == "QuestBaseData")) {
                    return this.QuestBaseData.getProp(childPath);
                }
                if ((currentPath == "VariableBinding")) {
                    return this.VariableBinding.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Creates all three constraint objects at construction. They are exposed only through getters,
    /// which return the same instances on every call.
    /// </summary>
    public class QuestTemplateConstraint {

        private Articy.LanveNor.Features.QuestObjectSingleDataFeatureConstraint mQuestObjectSingleData = new Articy.LanveNor.Features.QuestObjectSingleDataFeatureConstraint();

        private Articy.LanveNor.Features.QuestBaseDataFeatureConstraint mQuestBaseData = new Articy.LanveNor.Features.QuestBaseDataFeatureConstraint();

        private Articy.LanveNor.Features.VariableBindingFeatureConstraint mVariableBinding = new Articy.LanveNor.Features.VariableBindingFeatureConstraint();

        public Articy.LanveNor.Features.QuestObjectSingleDataFeatureConstraint QuestObjectSingleData {
            get {
                return this.mQuestObjectSingleData;
            }
        }

        public Articy.LanveNor.Features.QuestBaseDataFeatureConstraint QuestBaseData {
            get {
                return this.mQuestBaseData;
            }
        }

        public Articy.LanveNor.Features.VariableBindingFeatureConstraint VariableBinding {
            get {
                return this.mVariableBinding;
            }
        }
    }
}
