/*
 * Holds one set of per-object properties: a localized text called Sequence, an enum value and a
 * plain text called Instruction. Sequence is stored as a localization key plus an optional
 * overwrite string. Each property setter records the old value, stores the new one and sends both
 * to ArticyDatabase.ObjectNotifications, tagged with whatever OwnerId and OwnerInstanceId are set
 * at that moment. setProp and getProp map property names to these same properties, so changes by
 * name also raise reports. CloneObject creates an empty instance and fills it through
 * CloneProperties.
 */
namespace Articy.LanveNor.Features {
    using System;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    using Articy.Unity.Interfaces;
    using UnityEngine;
    
    [Serializable()]
    public class DefaultBasicCharacterFeatureFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        
        [SerializeField()]
        private string mLocaKey_Sequence;
        
        [SerializeField()]
        private string mOverwritten_Sequence = "";
        
        [SerializeField()]
        private Quest_State mQuest_State;
        
        [SerializeField()]
        private string mInstruction;
        
        [SerializeField()]
        private ulong mOwnerId;
        
        [SerializeField()]
        private uint mOwnerInstanceId;
        
        public string LocaKey_Sequence {
            get {
                return this.mLocaKey_Sequence;
            }
        }
        
        public string Unresolved_Sequence {
            get {
                // For example, overwrite "" with key K yields Localize(K), while overwrite "Hi"
                // yields "Hi" whatever the key holds.
                if ((this.mOverwritten_Sequence != "")) {
                    return this.mOverwritten_Sequence;
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_Sequence);
            }
        }

        /// <summary>
        /// The read resolves the overwrite or else the localized text for the key, the same
        /// text that Unresolved_Sequence returns.
        /// </summary>
        public string Sequence {
            get {
                if ((this.mOverwritten_Sequence != "")) {
                    // Same choice as Unresolved_Sequence, but the chosen text is then passed
                    // through Resolve before it is returned.
                    return this.Resolve(this.mOverwritten_Sequence);
                }
                return this.Resolve(ArticyDatabase.Localization.Localize(this.mLocaKey_Sequence));
            }
            set {
                // The old value comes from Unresolved_Sequence, so the report carries the text in
                // effect before, even when that text came from localization rather than an earlier
                // overwrite.
                string aOld = this.Unresolved_Sequence;
                // Only the overwrite is written and the key is left alone, so assigning "" makes
                // later reads fall back to the localized text.
                this.mOverwritten_Sequence = value;
                // The new value in the report is the raw overwrite, not the resolved text.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DefaultBasicCharacterFeature.Sequence", aOld, this.mOverwritten_Sequence);
            }
        }
        
        public Quest_State Quest_State {
            get {
                return this.mQuest_State;
            }
            set {
                Quest_State aOld = this.mQuest_State;
                this.mQuest_State = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DefaultBasicCharacterFeature.Quest_State", aOld, this.mQuest_State);
            }
        }
        
        public string Unresolved_Instruction {
            get {
                return this.mInstruction;
            }
        }
        
        public string Instruction {
            get {
                // Unresolved_Instruction returns the stored text, while this getter returns the
                // text after Resolve.
                return this.Resolve(this.mInstruction);
            }
            set {
                string aOld = this.mInstruction;
                this.mInstruction = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DefaultBasicCharacterFeature.Instruction", aOld, this.mInstruction);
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
            // aClone must be an instance of this type, or the cast throws InvalidCastException.
            @DefaultBasicCharacterFeatureFeature aFeature = ((@DefaultBasicCharacterFeatureFeature)(aClone));
            // These two fields are copied directly rather than through the Sequence setter, so no
            // change report is raised for them.
            aFeature.mLocaKey_Sequence = this.mLocaKey_Sequence;
            aFeature.mOverwritten_Sequence = this.mOverwritten_Sequence;
            aFeature.Quest_State = this.Quest_State;
            // The raw stored text is copied, not the resolved text, so the clone resolves it again
            // on its own reads.
            aFeature.Instruction = this.Unresolved_Instruction;
            aFeature.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent) {
            @DefaultBasicCharacterFeatureFeature aCloneImp = new @DefaultBasicCharacterFeatureFeature();
            this.CloneProperties(aCloneImp, aFirstClassParent);
            return aCloneImp;
        }
        
        /// <summary>
        /// Only Sequence is localized, so the method reports an overwrite for that name alone.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            // The name comparison is exact and case-sensitive. For example, "Sequence" with
            // overwrite "x" gives true, and "sequence" gives false.
            if (((aProperty == "Sequence") && (this.mOverwritten_Sequence != ""))) {
                return true;
            }
            return false;
        }
        
        public void setProp(string aProperty, object aValue) {
            // Names are matched exactly, in order. An unknown name changes nothing and raises no
            // error.
            if ((aProperty == "Sequence")) {
                // Convert.ToString turns null into an empty string, so passing null clears the
                // overwrite.
                this.Sequence = Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "Quest_State")) {
                // Unboxing cast; a value of any other boxed type throws InvalidCastException.
                this.Quest_State = ((Quest_State)(aValue));
                return;
            }
            if ((aProperty == "Instruction")) {
                this.Instruction = Convert.ToString(aValue);
                return;
            }
        }
        
        public ScriptDataProxy getProp(string aProperty) {
            if ((aProperty == "Sequence")) {
                // The text is wrapped after Resolve. An unknown name makes getProp return null, so
                // callers must check for null.
                return new ScriptDataProxy(this.Sequence);
            }
            if ((aProperty == "Quest_State")) {
                return new ScriptDataProxy(this.Quest_State);
            }
            if ((aProperty == "Instruction")) {
                return new ScriptDataProxy(this.Instruction);
            }
            return null;
        }
    }
}
