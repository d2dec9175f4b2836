/*
 * Holds two localized texts, Personality and Instructions, each stored as a localization key plus
 * an overwrite string. It also holds an enum value and a list of object references called
 * ReferenceStrip. Every setter sends the old and new values to ArticyDatabase.ObjectNotifications
 * under the current owner ids. setProp and getProp give access to the same four properties by
 * name. CloneObject builds a new instance and copies the state into it through CloneProperties.
 */
namespace Articy.LanveNor.Features {
    using System;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    using Articy.Unity.Interfaces;
    using System.Collections.Generic;
    using UnityEngine;
    
    [Serializable()]
    public class DefaultBasicCharacterFeature_02Feature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        
        [SerializeField()]
        private string mLocaKey_Personality;
        
        [SerializeField()]
        private string mOverwritten_Personality = "";
        
        [SerializeField()]
        private Quest_State mQuest_State;
        
        [SerializeField()]
        private ArticyValueArticyModelList mReferenceStrip = new ArticyValueArticyModelList();
        
        [SerializeField()]
        private string mLocaKey_Instructions;
        
        [SerializeField()]
        private string mOverwritten_Instructions = "";
        
        [SerializeField()]
        private ulong mOwnerId;
        
        [SerializeField()]
        private uint mOwnerInstanceId;
        
        public string LocaKey_Personality {
            get {
                return this.mLocaKey_Personality;
            }
        }
        
        public string Unresolved_Personality {
            get {
                // For example, overwrite "" with key P yields Localize(P), while overwrite "Calm"
                // yields "Calm".
                if ((this.mOverwritten_Personality != "")) {
                    return this.mOverwritten_Personality;
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_Personality);
            }
        }

        public string Personality {
            get {
                if ((this.mOverwritten_Personality != "")) {
                    // Picks the text the same way as Unresolved_Personality, then passes it
                    // through Resolve.
                    return this.Resolve(this.mOverwritten_Personality);
                }
                return this.Resolve(ArticyDatabase.Localization.Localize(this.mLocaKey_Personality));
            }
            set {
                // The old value is read through Unresolved_Personality, so a localized text shown
                // before the first overwrite is what gets reported.
                string aOld = this.Unresolved_Personality;
                // The key is kept, so assigning "" brings back the localized text.
                this.mOverwritten_Personality = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DefaultBasicCharacterFeature_02.Personality", aOld, this.mOverwritten_Personality);
            }
        }
        
        public Quest_State Quest_State {
            get {
                return this.mQuest_State;
            }
            set {
                Quest_State aOld = this.mQuest_State;
                this.mQuest_State = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DefaultBasicCharacterFeature_02.Quest_State", aOld, this.mQuest_State);
            }
        }
        
        public System.Collections.Generic.List<ArticyObject> ReferenceStrip {
            get {
                // Returns whatever the container's GetValue returns; no copy is made here.
                return this.mReferenceStrip.GetValue();
            }
            set {
                // aOld is the list read before SetValue, so the notification carries the
                // previous list.
                System.Collections.Generic.List<ArticyObject> aOld = this.mReferenceStrip.GetValue();
                this.mReferenceStrip.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DefaultBasicCharacterFeature_02.ReferenceStrip", aOld, this.mReferenceStrip.GetValue());
            }
        }
        
        public string LocaKey_Instructions {
            get {
                return this.mLocaKey_Instructions;
            }
        }
        
        public string Unresolved_Instructions {
            get {
                if ((this.mOverwritten_Instructions != "")) {
                    return this.mOverwritten_Instructions;
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_Instructions);
            }
        }

        public string Instructions {
            get {
                // Same overwrite-or-localize choice as Personality, followed by Resolve.
                if ((this.mOverwritten_Instructions != "")) {
                    return this.Resolve(this.mOverwritten_Instructions);
                }
                return this.Resolve(ArticyDatabase.Localization.Localize(this.mLocaKey_Instructions));
            }
            set {
                // The old value comes from the unresolved read, so the report reflects the text in
                // effect before the change.
                string aOld = this.Unresolved_Instructions;
                this.mOverwritten_Instructions = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DefaultBasicCharacterFeature_02.Instructions", aOld, this.mOverwritten_Instructions);
            }
        }
        
        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;
            }
        }
        
        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;
            }
        }
        
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent) {
            // aClone must be of this type, or the cast throws InvalidCastException.
            @DefaultBasicCharacterFeature_02Feature aFeature = ((@DefaultBasicCharacterFeature_02Feature)(aClone));
            // The key and overwrite fields are copied directly, so no change report is raised for
            // Personality or Instructions.
            aFeature.mLocaKey_Personality = this.mLocaKey_Personality;
            aFeature.mOverwritten_Personality = this.mOverwritten_Personality;
            // This copy goes through the setter, so it raises a report carrying the owner ids the
            // clone has at that moment.
            aFeature.Quest_State = this.Quest_State;
            // The copy goes into the list container the clone created in its field initializer,
            // rather than sharing this instance's container.
            this.mReferenceStrip.CustomClone(aFeature.mReferenceStrip);
            aFeature.mLocaKey_Instructions = this.mLocaKey_Instructions;
            aFeature.mOverwritten_Instructions = this.mOverwritten_Instructions;
            aFeature.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent) {
            @DefaultBasicCharacterFeature_02Feature aCloneImp = new @DefaultBasicCharacterFeature_02Feature();
            this.CloneProperties(aCloneImp, aFirstClassParent);
            return aCloneImp;
        }
        
        /// <summary>
        /// Returns true when the localized text named by aProperty is overwritten.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            // Only the names "Personality" and "Instructions" are checked. For example,
            // "Instructions" with overwrite "Do X" gives true, and "Quest_State" always gives
            // false.
            if ((aProperty == "Personality") && (this.mOverwritten_Personality != "")) {
                return true;
            }
            if ((aProperty == "Instructions") && (this.mOverwritten_Instructions != "")) {
                return true;
            }
            return false;
        }
        
        public void setProp(string aProperty, object aValue) {
            // Names are matched exactly. An unknown name is ignored silently.
            if ((aProperty == "Personality")) {
                // Convert.ToString turns null into "", which clears the Personality overwrite.
                this.Personality = Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "Quest_State")) {
                this.Quest_State = ((Quest_State)(aValue));
                return;
            }
            if ((aProperty == "ReferenceStrip")) {
                // A value that is not a List<ArticyObject> throws InvalidCastException. A null
                // passes the cast and reaches SetValue.
                this.ReferenceStrip = ((System.Collections.Generic.List<ArticyObject>)(aValue));
                return;
            }
            if ((aProperty == "Instructions")) {
                this.Instructions = Convert.ToString(aValue);
                return;
            }
        }
        
        public ScriptDataProxy getProp(string aProperty) {
            if ((aProperty == "Personality")) {
                return new ScriptDataProxy(this.Personality);
            }
            if ((aProperty == "Quest_State")) {
                return new ScriptDataProxy(this.Quest_State);
            }
            if ((aProperty == "ReferenceStrip")) {
                // Wraps the list returned by the container. Any other name makes getProp return
                // null.
                return new ScriptDataProxy(this.ReferenceStrip);
            }
            if ((aProperty == "Instructions")) {
                return new ScriptDataProxy(this.Instructions);
            }
            return null;
        }
    }
}
