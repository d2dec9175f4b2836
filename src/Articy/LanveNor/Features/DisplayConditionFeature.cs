namespace Articy.LanveNor.Features {
    using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;

    /// <summary>
    /// Feature data attached to an owner object; it holds the condition that decides whether the
    /// owner is shown, and reports each change under the owner's IDs.
    /// </summary>
    [System.SerializableAttribute()]
    public class DisplayConditionFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        [SerializeField()]
        private ArticyValueArticyScriptCondition mShowMeIf = new ArticyValueArticyScriptCondition();
        #endregion
        public ArticyScriptCondition ShowMeIf {
            get {
                return ((ArticyValue<ArticyScriptCondition>)mShowMeIf).GetValue();
            }
            set {
                // The old value is read before SetValue so the change report carries both the
                // previous and the new value.
                ArticyScriptCondition oldScriptCondition = ((ArticyValue<ArticyScriptCondition>)mShowMeIf).GetValue();
                ((ArticyValue<ArticyScriptCondition>)mShowMeIf).SetValue(value);
                // The change key is "DisplayCondition.ShowMeIf", the feature name without the
                // "Feature" suffix, then the property. Listeners match on this exact string.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "DisplayCondition.ShowMeIf",oldScriptCondition, ((ArticyValue<ArticyScriptCondition>)mShowMeIf).GetValue());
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
            DisplayConditionFeature clone = ((DisplayConditionFeature)(aClone));
            // The condition is copied only when present, so a null condition leaves the clone's
            // default wrapper in place instead of failing on CloneObject.
            if ((this.ShowMeIf != null)) {
                clone.ShowMeIf = ((ArticyScriptCondition)(this.ShowMeIf.CloneObject(clone, aFirstClassParent)));
            }
            // OwnerInstanceId is not copied, so the clone keeps 0 until its new owner sets it.
            // OwnerId is set after the condition, so the condition's change report on the clone
            // goes out with OwnerId still 0.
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
            DisplayConditionFeature clone = new DisplayConditionFeature();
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
            // No property of this feature is localized, so every name, known or not, gives false.
            if (aProperty == "ShowMeIf") return false;
            return false;
        }

        public void setProp(string aProperty, object aValue) {
            // Names other than "ShowMeIf" are ignored without an error. The cast throws if aValue
            // is not an ArticyScriptCondition.
            if (aProperty == "ShowMeIf") { ShowMeIf = (ArticyScriptCondition)aValue; return; }
            
            
        }
        public ScriptDataProxy getProp(string aProperty) {
            if (aProperty == "ShowMeIf") return new ScriptDataProxy(this.ShowMeIf);
            
            // Null means the name is not a property of this feature.
            return null;
        }
        #endregion

	}

    /// <summary>
    /// Constraint wrapper for feature's 'DisplayCondition' properties.
    /// </summary>
    public class DisplayConditionFeatureConstraint  {
		/// <summary>
		/// Constraints are built once on first access and then reused.
		/// </summary>
		private bool mLoadedConstraints;
        
		#region internal constraint fields
        private ScriptConstraint mShowMeIf;
        #endregion

        #region constraint properties
        public ScriptConstraint ShowMeIf {
			get {
				this.EnsureConstraints();
				return this.mShowMeIf;
			}
		}
        #endregion

        #region ensure constraints
		public virtual void EnsureConstraints() {
			if ((this.mLoadedConstraints == true)) {
				return;
			}
			// The flag is set before the fields are filled, so a second call always returns early
			// even if construction is still in progress.
			this.mLoadedConstraints = true;
            this.mShowMeIf = new ScriptConstraint("Condition", "");
        }
        #endregion
    }
}
