/*
 * Keeps a list of references to other objects for a quest object and exposes it to script code
 * under the name ObjectsList. The list lives in a serialized wrapper that the property reads and
 * writes through GetValue and SetValue. Each assignment reports the old and new list under the
 * owner's ids. setProp, getProp and CloneObject all route through this property or its wrapper,
 * and the constraint class lazily builds one reference-strip constraint for the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.LanveNor;

namespace Articy.LanveNor.Features
{
    
    [Serializable()]
    public class QuestObjectSingleDataFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider
    {
        [SerializeField]
        private ArticyValueArticyModelList mObjectsList = new ArticyValueArticyModelList();
        
        [SerializeField]
        private ulong mOwnerId;
        
        [SerializeField]
        private uint mOwnerInstanceId;
        
        public List<ArticyObject> ObjectsList
        {
            get
            {
                return this.mObjectsList.GetValue();
            }
            set
            {
                // oldValue is the list read before SetValue, so the report carries the previous
                // list.
                var oldValue = this.mObjectsList.GetValue();
                this.mObjectsList.SetValue(value);
                // The reported new value is read back from the wrapper after SetValue rather than
                // taken from value, so it is whatever the wrapper holds once the list is stored. A
                // report fires on every assignment.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "QuestObjectSingleData.ObjectsList", oldValue, this.mObjectsList.GetValue());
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
        /// The list is copied by handing the clone's existing wrapper to CustomClone on this
        /// wrapper. This path does not go through the setter, so no change report is raised here.
        /// OwnerId is copied afterwards, and OwnerInstanceId stays 0.
        /// </summary>
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            QuestObjectSingleDataFeature clonableObject = ((QuestObjectSingleDataFeature)(aClone));
            this.mObjectsList.CustomClone(((IArticyCustomValueClone)(clonableObject.mObjectsList)));
            clonableObject.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            QuestObjectSingleDataFeature clonableObject = new QuestObjectSingleDataFeature();
            this.CloneProperties(clonableObject, aFirstClassParent);
            return clonableObject;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        
        /// <summary>
        /// Only the exact name ObjectsList is handled. aValue must be a List&lt;ArticyObject&gt; or
        /// null; any other type makes the cast throw InvalidCastException before anything is
        /// stored.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            if ((aProperty == "ObjectsList"))
            {
                this.ObjectsList = ((List<ArticyObject>)(aValue));
                return;
            }
        }
        
        /// <summary>
        /// Wraps the current list in a new proxy on each call and returns null for any other name.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty)
        {
            if ((aProperty == "ObjectsList"))
            {
                return new ScriptDataProxy(this.ObjectsList);
            }
            return null;
        }
    }
    
    public class QuestObjectSingleDataFeatureConstraint
    {
        private bool mLoadedConstraints;
        private ReferenceStripConstraint mObjectsList;
        
        public ReferenceStripConstraint ObjectsList
        {
            get
            {
                EnsureConstraints();
                return this.mObjectsList;
            }
        }
        
        public virtual void EnsureConstraints()
        {
            if (this.mLoadedConstraints)
            {
                return;
            }
            this.mLoadedConstraints = true;
            // The arguments are passed through unchanged, with type lists written as
            // semicolon-terminated strings like the slot constraints elsewhere in this namespace.
            this.mObjectsList = new ReferenceStripConstraint(6, "Entity;", "", "None;", "Item;");
        }
    }
}
