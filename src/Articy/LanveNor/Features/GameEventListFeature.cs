namespace Articy.LanveNor.Features {
    using System;
    using System.Collections.Generic;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;

    /// <summary>
    /// Feature data holding an ordered list of game event objects for the owner.
    /// </summary>
    [System.SerializableAttribute()]
    public class GameEventListFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        [SerializeField()]
        private ArticyValueArticyModelList mGameEvents = new ArticyValueArticyModelList();
        #endregion
        public System.Collections.Generic.List<ArticyObject> GameEvents {
            get {
                return mGameEvents.GetValue();
            }
            set {
                // The list is read before SetValue, so the report carries the previous list.
                System.Collections.Generic.List<ArticyObject> __curVal__ = this.mGameEvents.GetValue();
                mGameEvents.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "GameEventList.GameEvents",__curVal__, mGameEvents.GetValue());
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
            GameEventListFeature clone = ((GameEventListFeature)(aClone));
            // CustomClone fills the clone's existing wrapper directly, so the list copy raises no
            // change report.
            this.mGameEvents.CustomClone(clone.mGameEvents);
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
            GameEventListFeature clone = new GameEventListFeature();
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
            if (aProperty == "GameEvents") return false;
            return false;
        }

        public void setProp(string aProperty, object aValue) {
            // The value must already be a List<ArticyObject>; other collection types throw on the
            // cast.
            if (aProperty == "GameEvents") { GameEvents = (List<ArticyObject>)aValue; return; }
            
            
        }
        public ScriptDataProxy getProp(string aProperty) {
            // The proxy wraps the live list, so changes made through it are not reported.
            if (aProperty == "GameEvents") return new ScriptDataProxy(this.GameEvents);
            
            return null;
        }
        #endregion

	}

    /// <summary>
    /// Constraint wrapper for feature's 'GameEventList' properties.
    /// </summary>
    public class GameEventListFeatureConstraint  {
		private bool mLoadedConstraints;
        
		#region internal constraint fields
        private Articy.Unity.Constraints.ReferenceStripConstraint mGameEvents;
        #endregion

        #region constraint properties
        public Articy.Unity.Constraints.ReferenceStripConstraint GameEvents {
			get {
				this.EnsureConstraints();
				return this.mGameEvents;
			}
		}
        #endregion

        #region ensure constraints
		public virtual void EnsureConstraints() {
			if ((this.mLoadedConstraints == true)) {
				return;
			}
			this.mLoadedConstraints = true;
            // The editor allows up to 10000 entries, of Entity objects using the listed game-event
            // templates.
            this.mGameEvents = new Articy.Unity.Constraints.ReferenceStripConstraint(10000, "Entity;", "", "None;", "MoveToGameEvent;NotificaTargetGameEvent;OpenCloseUIGameEvent;StartCutsceneGameEvent;StartDialogGameEvent;");
        }
        #endregion
    }
}
