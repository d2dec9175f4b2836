namespace Articy.LanveNor.Features {
    using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;

    /// <summary>
    /// Feature data for moving to a location after a delay.
    /// </summary>
    [System.SerializableAttribute()]
    public class LocationChangeWithDelayFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private float mDelayBeforeTransition;
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        [SerializeField()]
        private ArticyValueArticyObject mLocation = new ArticyValueArticyObject();
        #endregion
        public float DelayBeforeTransition {
            get {
                return this.mDelayBeforeTransition;
            }
            set {
                float __curVal__ = this.mDelayBeforeTransition;
                this.mDelayBeforeTransition = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "LocationChangeWithDelay.DelayBeforeTransition", __curVal__, this.mDelayBeforeTransition);
            }
        }
        public ArticyObject Location {
            get {
                return mLocation.GetValue();
            }
            set {
                // The old value is read from the wrapper before SetValue changes it.
                ArticyObject __curVal__ = this.mLocation.GetValue();
                mLocation.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "LocationChangeWithDelay.Location",__curVal__, mLocation.GetValue());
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
            LocationChangeWithDelayFeature clone = ((LocationChangeWithDelayFeature)(aClone));
            clone.DelayBeforeTransition = this.DelayBeforeTransition;
            // The clone gets its own wrapper copy, so later changes to either object's Location do
            // not affect the other. This assignment skips the setter, so it raises no report.
            if ((this.mLocation != null)) {
                clone.mLocation = ((ArticyValueArticyObject)(this.mLocation.CloneObject(clone, aFirstClassParent)));
            }
            // OwnerInstanceId is not copied and stays 0 on the clone.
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
            LocationChangeWithDelayFeature clone = new LocationChangeWithDelayFeature();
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
            if (aProperty == "DelayBeforeTransition") return false;
            if (aProperty == "Location") return false;
            return false;
        }

        public void setProp(string aProperty, object aValue) {
            // Convert.ToSingle lets script numbers of any numeric type set the delay.
            if (aProperty == "DelayBeforeTransition") { DelayBeforeTransition=Convert.ToSingle(aValue); return; }
            // ObjectToModelRep turns the script value into an ArticyObject before it is stored.
            if (aProperty == "Location") { this.Location=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            
        }
        public ScriptDataProxy getProp(string aProperty) {
            if (aProperty == "DelayBeforeTransition") return new ScriptDataProxy(this.DelayBeforeTransition);
            if (aProperty == "Location") return new ScriptDataProxy(this.Location);
            return null;
        }
        #endregion

	}

    /// <summary>
    /// Constraint wrapper for feature's 'LocationChangeWithDelay' properties.
    /// </summary>
    public class LocationChangeWithDelayFeatureConstraint  {
		private bool mLoadedConstraints;
		
		#region internal constraint fields
        private Articy.Unity.Constraints.NumberConstraint mDelayBeforeTransition;
        private Articy.Unity.Constraints.ReferenceSlotConstraint mLocation;
        #endregion
		
		#region constraint properties
        public Articy.Unity.Constraints.NumberConstraint DelayBeforeTransition {
			get {
				this.EnsureConstraints();
				return this.mDelayBeforeTransition;
			}
		}
        public Articy.Unity.Constraints.ReferenceSlotConstraint Location {
			get {
				this.EnsureConstraints();
				return this.mLocation;
			}
		}
        #endregion

        #region ensure constraints
		public virtual void EnsureConstraints() {
			if ((this.mLoadedConstraints == true)) {
				return;
			}
			this.mLoadedConstraints = true;
            // The editor allows any float delay, including negative values, shown with no decimal
            // places.
            this.mDelayBeforeTransition = new Articy.Unity.Constraints.NumberConstraint(-3.40282346638529E+38, 3.40282346638529E+38, 0, 0, 0, null);
            // Only Location objects can be placed in this slot.
            this.mLocation = new Articy.Unity.Constraints.ReferenceSlotConstraint("Location;", "", "None;", "");
        }
        #endregion
    }
}
