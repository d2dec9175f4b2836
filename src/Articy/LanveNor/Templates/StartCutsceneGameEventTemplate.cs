/*
 * Holds one template's serialized owner id pair and two features, CutsceneName and GameEvent, each
 * stored in a value wrapper. The owner setters copy each new value into both features, so template
 * and features agree on the owner. Cloning copies each non-null feature on its own under the new
 * template, then assigns OwnerId so both copies receive it. setProp and getProp pick the feature
 * named before the first dot. StartCutsceneGameEventTemplateConstraint keeps one constraint object
 * per feature.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class StartCutsceneGameEventTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Unity serializes this private field, so the owner id is saved with the template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// Both wrappers exist from construction, so CutsceneName and GameEvent never start without
        /// a wrapper.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueCutsceneNameFeature mCutsceneName = new ArticyValueCutsceneNameFeature();

        [UnityEngine.SerializeField()]
        private ArticyValueGameEventFeature mGameEvent = new ArticyValueGameEventFeature();

        public Articy.LanveNor.Features.CutsceneNameFeature CutsceneName {
            get {
                return this.mCutsceneName.GetValue();
            }
            set {
                this.mCutsceneName.SetValue(value);
            }
        }

        public Articy.LanveNor.Features.GameEventFeature GameEvent {
            get {
                return this.mGameEvent.GetValue();
            }
            set {
                this.mGameEvent.SetValue(value);
            }
        }

        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;

                // Writes the id into CutsceneName and then GameEvent, each obtained through its
                // getter.
                this.CutsceneName.OwnerId = value;

                this.GameEvent.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                // Forwards the instance id to both features in the same order.
                this.CutsceneName.OwnerInstanceId = value;

                this.GameEvent.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// aClone must be a StartCutsceneGameEventTemplate, or the cast throws
        /// InvalidCastException. The two null checks are separate, so one missing feature does not
        /// block cloning of the other. Both copies are parented to the clone. OwnerId is assigned
        /// after them so its setter reaches both. OwnerInstanceId is not carried over.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            StartCutsceneGameEventTemplate clone = (StartCutsceneGameEventTemplate)aClone;
            if ((this.CutsceneName != null)) {
                clone.CutsceneName = ((Articy.LanveNor.Features.CutsceneNameFeature)(this.CutsceneName.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.GameEvent != null)) {
                clone.GameEvent = ((Articy.LanveNor.Features.GameEventFeature)(this.GameEvent.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        /// <summary>
        /// Makes an empty template and lets CloneProperties copy the features and owner id into it.
        /// </summary>
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            StartCutsceneGameEventTemplate cloned = new StartCutsceneGameEventTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// False for any name; no localized property is reported as overwritten.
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
            // Cuts the path at its first dot. "CutsceneName.Text" sends "Text" to CutsceneName.
            // The two ifs test distinct names, so at most one fires. A path without a dot or with
            // an unknown prefix changes nothing.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "CutsceneName")) {
                    this.CutsceneName.setProp(childPath, aValue);
                }
                if ((currentPath == "GameEvent")) {
                    this.GameEvent.setProp(childPath, aValue);
                }
            }
        }

        /// <summary>
        /// This method gets a typed property value by property path.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // Returns from the matching feature. Any path without a dot or with another first
            // segment gives null.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "CutsceneName")) {
                    return this.CutsceneName.getProp(childPath);
                }
                if ((currentPath == "GameEvent")) {
                    return this.GameEvent.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Both constraint objects are created eagerly. The getters have no setters and return the same
    /// instances on every call.
    /// </summary>
    public class StartCutsceneGameEventTemplateConstraint {

        private Articy.LanveNor.Features.CutsceneNameFeatureConstraint mCutsceneName = new Articy.LanveNor.Features.CutsceneNameFeatureConstraint();

        private Articy.LanveNor.Features.GameEventFeatureConstraint mGameEvent = new Articy.LanveNor.Features.GameEventFeatureConstraint();

        public Articy.LanveNor.Features.CutsceneNameFeatureConstraint CutsceneName {
            get {
                return this.mCutsceneName;
            }
        }

        public Articy.LanveNor.Features.GameEventFeatureConstraint GameEvent {
            get {
                return this.mGameEvent;
            }
        }
    }
}
