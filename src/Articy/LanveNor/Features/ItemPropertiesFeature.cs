namespace Articy.LanveNor.Features {
    using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;
using Articy.LanveNor;

    /// <summary>
    /// Feature data for an item: its type and whether it starts equipped.
    /// </summary>
    [System.SerializableAttribute()]
    public class ItemPropertiesFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private Articy.LanveNor.ItemType mItemType;
        [SerializeField()]
        private bool mEquippedByDefault;
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        #endregion
        public Articy.LanveNor.ItemType ItemType {
            get {
                return this.mItemType;
            }
            set {
                Articy.LanveNor.ItemType __curVal__ = this.mItemType;
                this.mItemType = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ItemProperties.ItemType", __curVal__, this.mItemType);
            }
        }
        public bool EquippedByDefault {
            get {
                return this.mEquippedByDefault;
            }
            set {
                bool __curVal__ = this.mEquippedByDefault;
                this.mEquippedByDefault = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ItemProperties.EquippedByDefault", __curVal__, this.mEquippedByDefault);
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
            ItemPropertiesFeature clone = ((ItemPropertiesFeature)(aClone));
            // Both values go through their setters, so the clone reports two changes before its
            // OwnerId is set.
            clone.ItemType = this.ItemType;
            clone.EquippedByDefault = this.EquippedByDefault;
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
            ItemPropertiesFeature clone = new ItemPropertiesFeature();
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
            if (aProperty == "ItemType") return false;
            if (aProperty == "EquippedByDefault") return false;
            return false;
        }

        public void setProp(string aProperty, object aValue) {
            // This is an unboxing cast, so aValue must be a boxed ItemType.
            if (aProperty == "ItemType") { ItemType = (Articy.LanveNor.ItemType)aValue; return; }
            // Convert.ToBoolean also accepts numbers and the strings "True" and "False"; any
            // non-zero number gives true.
            if (aProperty == "EquippedByDefault") { EquippedByDefault=Convert.ToBoolean(aValue); return; }
            
        }
        public ScriptDataProxy getProp(string aProperty) {
            if (aProperty == "ItemType") return new ScriptDataProxy(this.ItemType);
            if (aProperty == "EquippedByDefault") return new ScriptDataProxy(this.EquippedByDefault);
            return null;
        }
        #endregion

	}

    /// <summary>
    /// Constraint wrapper for feature's 'ItemProperties' properties.
    /// </summary>
    public class ItemPropertiesFeatureConstraint  {
		private bool mLoadedConstraints;
		
		#region internal constraint fields
        private Articy.Unity.Constraints.EnumConstraint mItemType;
        private Articy.Unity.Constraints.BooleanConstraint mEquippedByDefault;
        #endregion
		
		#region constraint properties
        public Articy.Unity.Constraints.EnumConstraint ItemType {
			get {
				this.EnsureConstraints();
				return this.mItemType;
			}
		}
        public Articy.Unity.Constraints.BooleanConstraint EquippedByDefault {
			get {
				this.EnsureConstraints();
				return this.mEquippedByDefault;
			}
		}
        #endregion

        #region ensure constraints
		public virtual void EnsureConstraints() {
			if ((this.mLoadedConstraints == true)) {
				return;
			}
			this.mLoadedConstraints = true;
		    // ItemType values are listed by sort index; the enum is not a flags enum.
		    this.mItemType = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
		    // The editor default for EquippedByDefault is false.
		    this.mEquippedByDefault = new Articy.Unity.Constraints.BooleanConstraint(false);
		}
        #endregion
    }
}
