/*
 * Holds a single enum property, ActorEmotion, whose setter reports old and new values to
 * ArticyDatabase.ObjectNotifications under the current owner ids. setProp and getProp expose it
 * under the name "ActorEmotion", and CloneObject copies it and the OwnerId into a new instance.
 */
namespace Articy.LanveNor.Features {
    using System;
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    using Articy.Unity.Interfaces;
    using UnityEngine;
    
    [Serializable()]
    public class DialogueNormalPropertiesFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        
        [SerializeField()]
        private Emotion mActorEmotion;
        
        [SerializeField()]
        private ulong mOwnerId;
        
        [SerializeField()]
        private uint mOwnerInstanceId;
        
        public Emotion ActorEmotion {
            get {
                return this.mActorEmotion;
            }
            set {
                // The old value is captured before the assignment so the report carries both
                // states.
                Emotion aOld = this.mActorEmotion;
                this.mActorEmotion = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DialogueNormalProperties.ActorEmotion", aOld, this.mActorEmotion);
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
            // aClone must be a DialogueNormalPropertiesFeature, or the cast throws
            // InvalidCastException.
            DialogueNormalPropertiesFeature aFeature = ((DialogueNormalPropertiesFeature)(aClone));
            // Copied through the setter, so a change report is raised using the clone's owner ids
            // at that moment.
            aFeature.ActorEmotion = this.ActorEmotion;
            aFeature.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent) {
            DialogueNormalPropertiesFeature aCloneImp = new DialogueNormalPropertiesFeature();
            this.CloneProperties(aCloneImp, aFirstClassParent);
            return aCloneImp;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            // The class has no localized properties, so every name gives false.
            return false;
        }
        
        public void setProp(string aProperty, object aValue) {
            if ((aProperty == "ActorEmotion")) {
                // aValue must be a boxed Emotion, or the unboxing cast throws.
                this.ActorEmotion = ((Emotion)(aValue));
                return;
            }
        }
        
        public ScriptDataProxy getProp(string aProperty) {
            if ((aProperty == "ActorEmotion")) {
                return new ScriptDataProxy(this.ActorEmotion);
            }
            // Any name other than "ActorEmotion" makes getProp return null.
            return null;
        }
    }
}
