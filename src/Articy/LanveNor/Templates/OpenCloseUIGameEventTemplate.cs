/*
 * Holds the serialized owner id pair for one template and two features, OpenCloseUI and GameEvent,
 * each kept in its own value wrapper. The owner setters forward each new value into both features,
 * so all three share one owner. Cloning copies each non-null feature separately under the new
 * template, then copies OwnerId so the setter reaches both copies. setProp and getProp choose a
 * feature by the segment before the first dot. OpenCloseUIGameEventTemplateConstraint keeps one
 * constraint object per feature.
 */
namespace Articy.LanveNor.Templates {
    
    
    [System.SerializableAttribute()]
    public class OpenCloseUIGameEventTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider {
        
        /// <summary>
        /// Private yet serialized by Unity, so the owner id persists with the template.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;

        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

        /// <summary>
        /// Both wrappers are created with the instance, so each feature accessor has a wrapper to
        /// delegate to.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ArticyValueOpenCloseUIFeature mOpenCloseUI = new ArticyValueOpenCloseUIFeature();

        [UnityEngine.SerializeField()]
        private ArticyValueGameEventFeature mGameEvent = new ArticyValueGameEventFeature();

        public Articy.LanveNor.Features.OpenCloseUIFeature OpenCloseUI {
            get {
                return this.mOpenCloseUI.GetValue();
            }
            set {
                this.mOpenCloseUI.SetValue(value);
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

                // Writes the id into OpenCloseUI first and then GameEvent, each fetched through
                // its getter.
                this.OpenCloseUI.OwnerId = value;

                this.GameEvent.OwnerId = value;
            }
        }

        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;

                // Forwards the instance id to both features in the same order as OwnerId.
                this.OpenCloseUI.OwnerInstanceId = value;

                this.GameEvent.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// aClone must be this template type, or the cast throws InvalidCastException. Each feature
        /// is checked for null on its own, so a missing OpenCloseUI does not stop GameEvent from
        /// being cloned. OwnerId is set after both assignments so that both cloned features receive
        /// it. OwnerInstanceId is not copied.
        /// </summary>
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent) {
            OpenCloseUIGameEventTemplate clone = (OpenCloseUIGameEventTemplate)aClone;
            if ((this.OpenCloseUI != null)) {
                clone.OpenCloseUI = ((Articy.LanveNor.Features.OpenCloseUIFeature)(this.OpenCloseUI.CloneObject(clone, aFirstClassParent)));
            }
            if ((this.GameEvent != null)) {
                clone.GameEvent = ((Articy.LanveNor.Features.GameEventFeature)(this.GameEvent.CloneObject(clone, aFirstClassParent)));
            }
            clone.OwnerId = this.OwnerId;
        }

        /// <summary>
        /// Returns a new template filled by CloneProperties. The result is typed as object, so
        /// callers cast it back.
        /// </summary>
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            OpenCloseUIGameEventTemplate cloned = new OpenCloseUIGameEventTemplate();
            this.CloneProperties(cloned, aFirstClassParent);
            return cloned;
        }

        /// <summary>
        /// False for any property name; nothing here is treated as an overwritten localized value.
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
            // The first dot splits the path, and the remainder goes to the chosen feature. For
            // example, "GameEvent.X" reaches GameEvent as "X". The two checks are separate ifs,
            // but the names differ, so at most one runs. An unknown prefix or a path without a dot
            // changes nothing.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "OpenCloseUI")) {
                    this.OpenCloseUI.setProp(childPath, aValue);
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
            // Returns from the first matching prefix. A path with no dot or an unknown prefix
            // yields null.
            int dotIdx = aProperty.IndexOf('.');
            if ((dotIdx != -1)) {
                string currentPath = aProperty.Substring(0, dotIdx);
                string childPath = aProperty.Substring((dotIdx + 1));
                if ((currentPath == "OpenCloseUI")) {
                    return this.OpenCloseUI.getProp(childPath);
                }
                if ((currentPath == "GameEvent")) {
                    return this.GameEvent.getProp(childPath);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Both constraint objects are created eagerly and exposed only through getters, so each call
    /// returns the same instance.
    /// </summary>
    public class OpenCloseUIGameEventTemplateConstraint {

        private Articy.LanveNor.Features.OpenCloseUIFeatureConstraint mOpenCloseUI = new Articy.LanveNor.Features.OpenCloseUIFeatureConstraint();

        private Articy.LanveNor.Features.GameEventFeatureConstraint mGameEvent = new Articy.LanveNor.Features.GameEventFeatureConstraint();

        public Articy.LanveNor.Features.OpenCloseUIFeatureConstraint OpenCloseUI {
            get {
                return this.mOpenCloseUI;
            }
        }

        public Articy.LanveNor.Features.GameEventFeatureConstraint GameEvent {
            get {
                return this.mGameEvent;
            }
        }
    }
}
