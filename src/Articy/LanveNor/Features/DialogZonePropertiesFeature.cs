/*
 * Holds a reference to another object, DialogToPlay, and a script condition,
 * StartDialogueCondition. Both are kept in ArticyValue containers and read and written through
 * GetValue and SetValue. Every setter reports the old and new values to
 * ArticyDatabase.ObjectNotifications under the current owner ids. setProp and getProp give access
 * to the two properties by name. CloneObject creates a new instance and clones both values into
 * it.
 */
namespace Articy.LanveNor.Features {
    using System;
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    using Articy.Unity.Interfaces;
    using UnityEngine;
    
    [Serializable()]
    public class DialogZonePropertiesFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        
        [SerializeField()]
        private ArticyValueArticyObject mDialogToPlay = new ArticyValueArticyObject();
        
        [SerializeField()]
        private ArticyValueArticyScriptCondition mStartDialogueCondition = new ArticyValueArticyScriptCondition();
        
        [SerializeField()]
        private ulong mOwnerId;
        
        [SerializeField()]
        private uint mOwnerInstanceId;
        
        public ArticyObject DialogToPlay {
            get {
                return this.mDialogToPlay.GetValue();
            }
            set {
                // aOld is read from the field before SetValue, so the report carries the previous
                // value.
                ArticyObject aOld = this.mDialogToPlay.GetValue();
                this.mDialogToPlay.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DialogZoneProperties.DialogToPlay", aOld, this.mDialogToPlay.GetValue());
            }
        }
        
        public ArticyScriptCondition StartDialogueCondition {
            get {
                // Returns the container's current condition, which may be null; CloneProperties
                // checks for that case.
                return this.mStartDialogueCondition.GetValue();
            }
            set {
                ArticyScriptCondition aOld = this.mStartDialogueCondition.GetValue();
                // The reported new value is read back from the container after SetValue, so it is
                // what the container actually holds.
                this.mStartDialogueCondition.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DialogZoneProperties.StartDialogueCondition", aOld, this.mStartDialogueCondition.GetValue());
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
            // aClone must be a DialogZonePropertiesFeature, or the cast throws
            // InvalidCastException.
            DialogZonePropertiesFeature aFeature = ((DialogZonePropertiesFeature)(aClone));
            if ((this.mDialogToPlay != null)) {
                // The whole container is cloned and replaces the one the clone created in its
                // initializer.
                aFeature.mDialogToPlay = ((ArticyValueArticyObject)(this.mDialogToPlay.CloneObject(aFeature, aFirstClassParent)));
            }
            // Here the condition value itself is cloned and set through the property, which also
            // raises a change report. A null condition is skipped and the clone keeps its default.
            if ((this.StartDialogueCondition != null)) {
                aFeature.StartDialogueCondition = ((ArticyScriptCondition)(this.StartDialogueCondition.CloneObject(aFeature, aFirstClassParent)));
            }
            aFeature.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent) {
            DialogZonePropertiesFeature aCloneImp = new DialogZonePropertiesFeature();
            this.CloneProperties(aCloneImp, aFirstClassParent);
            return aCloneImp;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            return false;
        }
        
        public void setProp(string aProperty, object aValue) {
            if ((aProperty == "DialogToPlay")) {
                // aValue passes through BaseScriptFragments.ObjectToModelRep, and the result is
                // stored as an ArticyObject.
                this.DialogToPlay = BaseScriptFragments.ObjectToModelRep(aValue);
                return;
            }
            if ((aProperty == "StartDialogueCondition")) {
                // A value that is not an ArticyScriptCondition throws InvalidCastException.
                this.StartDialogueCondition = ((ArticyScriptCondition)(aValue));
                return;
            }
        }
        
        public ScriptDataProxy getProp(string aProperty) {
            if ((aProperty == "DialogToPlay")) {
                return new ScriptDataProxy(this.DialogToPlay);
            }
            if ((aProperty == "StartDialogueCondition")) {
                return new ScriptDataProxy(this.StartDialogueCondition);
            }
            // Names other than DialogToPlay and StartDialogueCondition make getProp return null.
            return null;
        }
    }
}
