namespace Articy.LanveNor.Features {
    using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;

    /// <summary>
    /// Feature marking an object that carries a sound file. No property of it is read by the game,
    /// so it holds only the owner's IDs and the feature plumbing.
    /// </summary>
    [System.SerializableAttribute()]
    public class SoundfileFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        #endregion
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
            SoundfileFeature clone = ((SoundfileFeature)(aClone));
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
            SoundfileFeature clone = new SoundfileFeature();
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
            return false;
        }

        /// <summary>
        /// The feature has no settable property; every name is ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue) {
            
        }
        /// <summary>
        /// Null for every name: the feature has no property.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty) {
            return null;
        }
        #endregion

	}

    /// <summary>
    /// Constraint wrapper for feature's 'Soundfile' properties. It has none.
    /// </summary>
    public class SoundfileFeatureConstraint  {
    }
}
