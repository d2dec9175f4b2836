/*
 * Holds two enum properties, DialogChoiceType and ActorEmotion, for a flow object. Each setter
 * reports the old and new values to ArticyDatabase.ObjectNotifications under the current owner
 * ids. setProp and getProp give access to both properties by name. CloneObject copies both values
 * and the OwnerId into a new instance.
 */
namespace Articy.LanveNor.Features {
    using System;
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    using Articy.Unity.Interfaces;
    using UnityEngine;
    
    [Serializable()]
    public class DialogChoiceFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        
        [SerializeField()]
        private DialogChoiceType mDialogChoiceType;
        
        [SerializeField()]
        private Emotion mActorEmotion;
        
        [SerializeField()]
        private ulong mOwnerId;
        
        [SerializeField()]
        private uint mOwnerInstanceId;
        
        public DialogChoiceType DialogChoiceType {
            get {
                return this.mDialogChoiceType;
            }
            set {
                DialogChoiceType aOld = this.mDialogChoiceType;
                // The new value is stored before the report, so listeners that read the property
                // back see the new value.
                this.mDialogChoiceType = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DialogChoice.DialogChoiceType", aOld, this.mDialogChoiceType);
            }
        }
        
        public Emotion ActorEmotion {
            get {
                return this.mActorEmotion;
            }
            set {
                Emotion aOld = this.mActorEmotion;
                this.mActorEmotion = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DialogChoice.ActorEmotion", aOld, this.mActorEmotion);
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
            // aClone must be a DialogChoiceFeature, or the cast throws InvalidCastException.
            DialogChoiceFeature aFeature = ((DialogChoiceFeature)(aClone));
            // Both values are copied through their setters, so each copy raises a change report
            // using the clone's owner ids at that moment.
            aFeature.DialogChoiceType = this.DialogChoiceType;
            aFeature.ActorEmotion = this.ActorEmotion;
            aFeature.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent) {
            DialogChoiceFeature aCloneImp = new DialogChoiceFeature();
            this.CloneProperties(aCloneImp, aFirstClassParent);
            return aCloneImp;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            // The class has no localized properties, so every name gives false.
            return false;
        }
        
        public void setProp(string aProperty, object aValue) {
            // Names are matched exactly, and an unknown name changes nothing. aValue must be a
            // boxed value of the matching enum type, or the unboxing cast throws.
            if ((aProperty == "DialogChoiceType")) {
                this.DialogChoiceType = ((DialogChoiceType)(aValue));
                return;
            }
            if ((aProperty == "ActorEmotion")) {
                this.ActorEmotion = ((Emotion)(aValue));
                return;
            }
        }
        
        public ScriptDataProxy getProp(string aProperty) {
            if ((aProperty == "DialogChoiceType")) {
                return new ScriptDataProxy(this.DialogChoiceType);
            }
            if ((aProperty == "ActorEmotion")) {
                return new ScriptDataProxy(this.ActorEmotion);
            }
            // Any name other than the two handled above makes getProp return null.
            return null;
        }
    }
}
