namespace Articy.LanveNor.Features {
    using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;
using Articy.LanveNor;

    /// <summary>
    /// Feature data describing a game event: its type and how long to wait before it starts.
    /// </summary>
    [System.SerializableAttribute()]
    public class GameEventFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private Articy.LanveNor.GameEventType mGameEventType;
        [SerializeField()]
        private float mEventStartDelay;
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        #endregion
        public Articy.LanveNor.GameEventType GameEventType {
            get {
                return this.mGameEventType;
            }
            set {
                // The old value is kept so the change report can carry both the before and after
                // values. The report is sent even when the value does not change.
                Articy.LanveNor.GameEventType __curVal__ = this.mGameEventType;
                this.mGameEventType = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "GameEvent.GameEventType", __curVal__, this.mGameEventType);
            }
        }
        public float EventStartDelay {
            get {
                return this.mEventStartDelay;
            }
            set {
                float __curVal__ = this.mEventStartDelay;
                this.mEventStartDelay = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "GameEvent.EventStartDelay", __curVal__, this.mEventStartDelay);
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
            GameEventFeature clone = ((GameEventFeature)(aClone));
            // Properties are copied through their setters, so each copy raises a change report
            // while the clone's OwnerId is still 0.
            clone.GameEventType = this.GameEventType;
            clone.EventStartDelay = this.EventStartDelay;
            // OwnerInstanceId is left at 0 for the new owner to set.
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
            GameEventFeature clone = new GameEventFeature();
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
            if (aProperty == "GameEventType") return false;
            if (aProperty == "EventStartDelay") return false;
            return false;
        }

        public void setProp(string aProperty, object aValue) {
            // This is a direct unboxing cast, so aValue must already be a boxed GameEventType; a
            // boxed int throws.
            if (aProperty == "GameEventType") { GameEventType = (Articy.LanveNor.GameEventType)aValue; return; }
            // Convert.ToSingle accepts any convertible number, so an int or double from a script
            // works, for example 2 becomes 2.0f.
            if (aProperty == "EventStartDelay") { EventStartDelay=Convert.ToSingle(aValue); return; }
            
        }
        public ScriptDataProxy getProp(string aProperty) {
            if (aProperty == "GameEventType") return new ScriptDataProxy(this.GameEventType);
            if (aProperty == "EventStartDelay") return new ScriptDataProxy(this.EventStartDelay);
            return null;
        }
        #endregion

	}

    /// <summary>
    /// Constraint wrapper for feature's 'GameEvent' properties.
    /// </summary>
    public class GameEventFeatureConstraint  {
		private bool mLoadedConstraints;
		
		#region internal constraint fields
        private Articy.Unity.Constraints.EnumConstraint mGameEventType;
        private Articy.Unity.Constraints.NumberConstraint mEventStartDelay;
        #endregion
		
		#region constraint properties
        public Articy.Unity.Constraints.EnumConstraint GameEventType {
			get {
				this.EnsureConstraints();
				return this.mGameEventType;
			}
		}
        public Articy.Unity.Constraints.NumberConstraint EventStartDelay {
			get {
				this.EnsureConstraints();
				return this.mEventStartDelay;
			}
		}
        #endregion

        #region ensure constraints
		public virtual void EnsureConstraints() {
			if ((this.mLoadedConstraints == true)) {
				return;
			}
			this.mLoadedConstraints = true;
		    // Enum values are listed by sort index, and the enum is not a flags enum.
		    this.mGameEventType = new Articy.Unity.Constraints.EnumConstraint(false, "BySortIndex");
		    // The editor limits the delay to between 0 and float.MaxValue, shown with one decimal
		    // place; a negative delay is outside the editor range. These limits are not enforced
		    // by the EventStartDelay setter.
		    this.mEventStartDelay = new Articy.Unity.Constraints.NumberConstraint(0d, 3.40282346638529E+38, 1, 0, 0, null);
        }
        #endregion
    }
}
