// Stand-in for the articy:draft Unity runtime's ArticyObject (articy runtime, not available here).
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// Base of every generated articy object: an asset with an id, an instance id and a technical
    /// name. Generated classes override the clone, localization and script property hooks.
    /// </summary>
    public class ArticyObject : ScriptableObject, IArticyObject, IArticyBaseObject, IPropertyProvider, IFlowObject
    {
        [SerializeField]
        private ulong mId;

        [SerializeField]
        private uint mInstanceId;

        [SerializeField]
        private string mTechnicalName = "";

        /// <summary>The object's articy id.</summary>
        public ulong Id { get { return mId; } set { mId = value; } }

        /// <summary>The instance id (0 for the original object, higher for clones).</summary>
        public uint InstanceId { get { return mInstanceId; } set { mInstanceId = value; } }

        /// <summary>The unique technical name given in articy:draft.</summary>
        public string TechnicalName { get { return mTechnicalName; } set { mTechnicalName = value; } }

        /// <summary>Copies the base identity into a clone; generated overrides copy their own fields first.</summary>
        protected virtual void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var clone = (ArticyObject)aClone;
            clone.mId = mId;
            clone.mTechnicalName = mTechnicalName;
        }

        /// <summary>True when a localized property holds an overwrite; the base has none.</summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }

        /// <summary>Sets a property by name for scripts; the base knows none and ignores the call.</summary>
        public virtual void setProp(string aProperty, object aValue)
        {
            Debug.LogWarning("articy: unknown property '" + aProperty + "' on " + mTechnicalName);
        }

        /// <summary>Reads a property by name for scripts; the base knows Id and TechnicalName, else null.</summary>
        public virtual ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty == "Id")
            {
                return new ScriptDataProxy(mId);
            }
            if (aProperty == "TechnicalName")
            {
                return new ScriptDataProxy(mTechnicalName);
            }
            return null;
        }

        /// <summary>The technical name, for logs.</summary>
        public override string ToString()
        {
            return mTechnicalName + " (0x" + mId.ToString("X16") + ")";
        }
    }
}
