/*
 * Binds an object to a single script condition stored under the name VariableName and exposes it
 * to script code. The condition is kept in a serialized wrapper. The property reads it through
 * GetValue, and the setter stores it through SetValue and reports the old and new values under the
 * owner's ids. setProp, getProp and CloneObject route through this property, and the constraint
 * class lazily builds one script constraint for it.
 */
using System;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;

namespace Articy.LanveNor.Features
{
    [Serializable()]
    public class VariableBindingFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider
    {
        [SerializeField]
        private ArticyValueArticyScriptCondition mVariableName = new ArticyValueArticyScriptCondition();
        
        [SerializeField]
        private ulong mOwnerId;
        
        [SerializeField]
        private uint mOwnerInstanceId;
        
        public ArticyScriptCondition VariableName
        {
            get
            {
                return this.mVariableName.GetValue();
            }
            set
            {
                // oldValue is read from the wrapper before SetValue changes it.
                var oldValue = this.mVariableName.GetValue();
                this.mVariableName.SetValue(value);
                // The reported new value is read back from the wrapper after SetValue. The report
                // fires on every assignment, with no check that the value changed.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "VariableBinding.VariableName", oldValue, this.mVariableName.GetValue());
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
        /// The condition is cloned with the clone as its parent and assigned through the setter, so
        /// a report is raised on the clone. A null condition is skipped, leaving the clone's empty
        /// default wrapper. OwnerId is copied last, and OwnerInstanceId not at all.
        /// </summary>
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            VariableBindingFeature clonableObject = ((VariableBindingFeature)(aClone));
            if ((this.VariableName != null))
            {
                clonableObject.VariableName = ((ArticyScriptCondition)(this.VariableName.CloneObject(clonableObject, aFirstClassParent)));
            }
            clonableObject.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            VariableBindingFeature clonableObject = new VariableBindingFeature();
            this.CloneProperties(clonableObject, aFirstClassParent);
            return clonableObject;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        
        /// <summary>
        /// Only VariableName is handled, by a plain cast: null passes through, any value that is
        /// not a condition throws InvalidCastException, and other names are ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            if ((aProperty == "VariableName"))
            {
                this.VariableName = ((ArticyScriptCondition)(aValue));
                return;
            }
        }
        
        /// <summary>
        /// Wraps the current condition in a new proxy on each call; any other name returns null.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty)
        {
            if ((aProperty == "VariableName"))
            {
                return new ScriptDataProxy(this.VariableName);
            }
            return null;
        }
    }
    
    public class VariableBindingFeatureConstraint
    {
        private bool mLoadedConstraints;
        private ScriptConstraint mVariableName;
        
        public ScriptConstraint VariableName
        {
            get
            {
                EnsureConstraints();
                return this.mVariableName;
            }
        }
        
        /// <summary>
        /// Builds the constraint on the first read of VariableName and keeps it. The flag is set
        /// first, so later calls return at once.
        /// </summary>
        public virtual void EnsureConstraints()
        {
            if (this.mLoadedConstraints)
            {
                return;
            }
            this.mLoadedConstraints = true;
            this.mVariableName = new ScriptConstraint("Condition", "");
        }
    }
}
