namespace Articy.LanveNor.Features {
    using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;
using Articy.LanveNor;

    /// <summary>
    /// Feature data for an NPC speaker: which way the chat bubble points and which entity speaks.
    /// </summary>
    [System.SerializableAttribute()]
    public class NPCDialogActorPropertiesFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private Articy.LanveNor.ChatBubbleDirection mChatBubbleDirection;
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        [SerializeField()]
        private ArticyValueArticyObject mSpeakerEntity = new ArticyValueArticyObject();
        #endregion
        public Articy.LanveNor.ChatBubbleDirection ChatBubbleDirection {
            get {
                return this.mChatBubbleDirection;
            }
            set {
                // The old direction is kept for the change report, which is sent even when the
                // value is unchanged.
                Articy.LanveNor.ChatBubbleDirection __curVal__ = this.mChatBubbleDirection;
                this.mChatBubbleDirection = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "NPCDialogActorProperties.ChatBubbleDirection", __curVal__, this.mChatBubbleDirection);
            }
        }
        public ArticyObject SpeakerEntity {
            get {
                return mSpeakerEntity.GetValue();
            }
            set {
                ArticyObject __curVal__ = this.mSpeakerEntity.GetValue();
                mSpeakerEntity.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "NPCDialogActorProperties.SpeakerEntity",__curVal__, mSpeakerEntity.GetValue());
            }
        }
        /// <summary>
        /// ID of the object this feature is added to.
        /// </summary>
        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;
            }
        }
        /// <summary>
        /// instance ID of the object this feature is added to.
        /// </summary>
        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;
            }
        }

        #region Internal (deep) cloing
        /// <summary>
        /// Copies the properties of this object to the given new parent.
        /// </summary>
        /// <param name="aClone">Instance of class that this object needs to clone its values to.</param>
        /// <param name="aFirstClassParent">The new parent.</param>
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent) {
            NPCDialogActorPropertiesFeature clone = ((NPCDialogActorPropertiesFeature)(aClone));
            clone.ChatBubbleDirection = this.ChatBubbleDirection;
            // A null wrapper leaves the clone's fresh default wrapper in place. Otherwise the
            // clone gets its own copy, assigned without a change report.
            if ((this.mSpeakerEntity != null)) {
                clone.mSpeakerEntity = ((ArticyValueArticyObject)(this.mSpeakerEntity.CloneObject(clone, aFirstClassParent)));
            }
            // OwnerInstanceId stays 0 on the clone until its new owner sets it.
            clone.OwnerId = this.OwnerId;
        }
        /// <summary>
        /// Clones this object deeply, while making sure all links still are right.
        /// </summary>
        /// <param name="aParent">The new parent of the clone.</param>
        /// <param name="aFirstClassParent">The first class parent of the clone.</param>
        /// <returns>the clone.</returns>
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            NPCDialogActorPropertiesFeature clone = new NPCDialogActorPropertiesFeature();
            // Plain copy
            CloneProperties(clone, aFirstClassParent);
            return clone;
        }
        #endregion

        #region Localization
        /// <summary>
        /// Return true if the given property has been overwritten by the current locale, false otherwise.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            if (aProperty == "ChatBubbleDirection") return false;
            if (aProperty == "SpeakerEntity") return false;
            return false;
        }

        public void setProp(string aProperty, object aValue) {
            // aValue must be a boxed ChatBubbleDirection; an int throws InvalidCastException.
            if (aProperty == "ChatBubbleDirection") { ChatBubbleDirection = (Articy.LanveNor.ChatBubbleDirection)aValue; return; }
            // The value is converted to a model reference before it is stored.
            if (aProperty == "SpeakerEntity") { this.SpeakerEntity=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            
        }
        public ScriptDataProxy getProp(string aProperty) {
            if (aProperty == "ChatBubbleDirection") return new ScriptDataProxy(this.ChatBubbleDirection);
            if (aProperty == "SpeakerEntity") return new ScriptDataProxy(this.SpeakerEntity);
            // Null means the name is not a property of this feature.
            return null;
        }
        #endregion

	}
}
