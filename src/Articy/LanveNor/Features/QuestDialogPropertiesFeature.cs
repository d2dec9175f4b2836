/*
 * Stores two per-object quest dialog values, a quest state and a forward flag, and gives them to
 * script code by name. Each setter records the old value, stores the new one and reports the
 * change under the owner's id and instance id. OwnerId and OwnerInstanceId therefore need to be
 * set before the values change. setProp and getProp map name strings onto these same setters and
 * getters, and CloneObject builds a fresh copy through them. A separate constraint class lazily
 * builds the matching editing constraints.
 */
using System;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;

namespace Articy.LanveNor.Features
{
    [Serializable()]
    public class QuestDialogPropertiesFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider
    {
        [SerializeField]
        private Quest_State mQuestState;
        
        [SerializeField]
        private bool mForwardDialog;
        
        [SerializeField]
        private ulong mOwnerId;
        
        [SerializeField]
        private uint mOwnerInstanceId;
        
        public Quest_State QuestState
        {
            get
            {
                return this.mQuestState;
            }
            // There is no equality check, so a report is raised on every assignment, even when the
            // new state equals the old one.
            set
            {
                var oldValue = this.mQuestState;
                this.mQuestState = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "QuestDialogProperties.QuestState", oldValue, this.mQuestState);
            }
        }
        
        public bool ForwardDialog
        {
            get
            {
                return this.mForwardDialog;
            }
            set
            {
                var oldValue = this.mForwardDialog;
                this.mForwardDialog = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "QuestDialogProperties.ForwardDialog", oldValue, this.mForwardDialog);
            }
        }
        
        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            set
            {
                this.mOwnerId = value;
            }
        }
        
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            set
            {
                this.mOwnerInstanceId = value;
            }
        }
        
        /// <summary>
        /// Values are copied through the public setters, so the clone raises its own change
        /// reports. OwnerId is copied last, which means those reports carry the clone's default
        /// owner id of 0. OwnerInstanceId is not copied and stays 0.
        /// </summary>
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            QuestDialogPropertiesFeature clonableObject = ((QuestDialogPropertiesFeature)(aClone));
            clonableObject.QuestState = this.QuestState;
            clonableObject.ForwardDialog = this.ForwardDialog;
            clonableObject.OwnerId = this.OwnerId;
        }
        
        /// <summary>
        /// Returns a new instance filled by CloneProperties. The caller receives it typed as object
        /// and must cast it back to this feature type.
        /// </summary>
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            QuestDialogPropertiesFeature clonableObject = new QuestDialogPropertiesFeature();
            this.CloneProperties(clonableObject, aFirstClassParent);
            return clonableObject;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        
        /// <summary>
        /// Names are matched by exact, case-sensitive comparison, and an unknown name changes
        /// nothing and raises no report. QuestState needs aValue to unbox to Quest_State.
        /// ForwardDialog goes through Convert.ToBoolean, so null becomes false and a string such as
        /// "True" is parsed.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            if ((aProperty == "QuestState"))
            {
                this.QuestState = ((Quest_State)(aValue));
                return;
            }
            if ((aProperty == "ForwardDialog"))
            {
                this.ForwardDialog = Convert.ToBoolean(aValue);
                return;
            }
        }
        
        /// <summary>
        /// Wraps the current value in a new ScriptDataProxy on each call. Any other name yields
        /// null, so callers must check the result.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty)
        {
            if ((aProperty == "QuestState"))
            {
                return new ScriptDataProxy(this.QuestState);
            }
            if ((aProperty == "ForwardDialog"))
            {
                return new ScriptDataProxy(this.ForwardDialog);
            }
            return null;
        }
    }
    
    public class QuestDialogPropertiesFeatureConstraint
    {
        private bool mLoadedConstraints;
        private EnumConstraint mQuestState;
        private BooleanConstraint mForwardDialog;
        
        public EnumConstraint QuestState
        {
            get
            {
                EnsureConstraints();
                return this.mQuestState;
            }
        }
        
        public BooleanConstraint ForwardDialog
        {
            get
            {
                EnsureConstraints();
                return this.mForwardDialog;
            }
        }
        
        /// <summary>
        /// Uses the same lazy pattern as the quest base data constraints: both constraints are
        /// created on the first read of either property and then kept.
        /// </summary>
        public virtual void EnsureConstraints()
        {
            if (this.mLoadedConstraints)
            {
                return;
            }
            this.mLoadedConstraints = true;
            this.mQuestState = new EnumConstraint(false, "BySortIndex");
            this.mForwardDialog = new BooleanConstraint(false);
        }
    }
}
