/*
 * Holds the settings a location carries: a start flag, an initial dialog reference gated by a
 * script condition, a list of background references and a delay. Each public setter saves the old
 * value, stores the new one, then reports both through ArticyDatabase.ObjectNotifications under
 * the owner ids and a "LocationSettings.<Name>" key. CloneObject creates an empty instance and
 * CloneProperties fills it. setProp and getProp give string-keyed access to the same properties.
 * LocationSettingsFeatureConstraint builds its constraint objects once, on the first read of any
 * of its properties.
 */
namespace Articy.LanveNor.Features {
    using System;
    using System.Collections.Generic;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;
using Articy.Unity.Utils;
using UnityEngine;

    [System.SerializableAttribute()]
    public class LocationSettingsFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        #region Internal property fields
        [SerializeField()]
        private bool mIsStartLocation;
        [SerializeField()]
        private float mStartDialogDelay;
        /// <summary>
        /// OwnerId and OwnerInstanceId are passed with every change report from the setters below;
        /// their own setters store the value and report nothing.
        /// </summary>
        [SerializeField()]
        private ulong mOwnerId;
        [SerializeField()]
        private uint mOwnerInstanceId;
        /// <summary>
        /// These wrapper fields are created with each instance, so the getters below call GetValue
        /// on them without a null check.
        /// </summary>
        [SerializeField()]
        private ArticyValueArticyScriptCondition mInitialDialogCondition = new ArticyValueArticyScriptCondition();
        [SerializeField()]
        private ArticyValueArticyObject mInitialDialog = new ArticyValueArticyObject();
        [SerializeField()]
        private ArticyValueArticyModelList mBackgrounds = new ArticyValueArticyModelList();
        #endregion
        public bool IsStartLocation {
            get {
                return this.mIsStartLocation;
            }
            set {
                // The old value is captured before assignment and the report is sent after it, so
                // a listener that reads the property during the report already sees the new value.
                bool __curVal__ = this.mIsStartLocation;
                this.mIsStartLocation = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "LocationSettings.IsStartLocation", __curVal__, this.mIsStartLocation);
            }
        }
        public ArticyScriptCondition InitialDialogCondition {
            get {
                return ((ArticyValue<ArticyScriptCondition>)mInitialDialogCondition).GetValue();
            }
            set {
                // The old condition is read before SetValue replaces it, so the report carries
                // both the old and the new condition.
                ArticyScriptCondition scriptCondition = ((ArticyValue<ArticyScriptCondition>)mInitialDialogCondition).GetValue();
                ((ArticyValue<ArticyScriptCondition>)mInitialDialogCondition).SetValue(value);
                // The new value is read back from the wrapper after SetValue rather than taken
                // from the value argument, so the report carries what the wrapper actually holds.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "LocationSettings.InitialDialogCondition",scriptCondition, ((ArticyValue<ArticyScriptCondition>)mInitialDialogCondition).GetValue());
            }
        }
        public ArticyObject InitialDialog {
            get {
                return mInitialDialog.GetValue();
            }
            set {
                // Same order as the other setters: keep the old reference, store the new one, then
                // report both.
                ArticyObject __curVal__ = this.mInitialDialog.GetValue();
                mInitialDialog.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "LocationSettings.InitialDialog",__curVal__, mInitialDialog.GetValue());
            }
        }
        public System.Collections.Generic.List<ArticyObject> Backgrounds {
            get {
                return mBackgrounds.GetValue();
            }
            set {
                // The previous list reference is kept before SetValue so that it can be reported
                // as the old value.
                System.Collections.Generic.List<ArticyObject> __curVal__ = this.mBackgrounds.GetValue();
                mBackgrounds.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "LocationSettings.Backgrounds",__curVal__, mBackgrounds.GetValue());
            }
        }
        public float StartDialogDelay {
            get {
                return this.mStartDialogDelay;
            }
            set {
                float __curVal__ = this.mStartDialogDelay;
                this.mStartDialogDelay = value;
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "LocationSettings.StartDialogDelay", __curVal__, this.mStartDialogDelay);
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
            // The cast throws InvalidCastException if aClone is not a LocationSettingsFeature. The
            // setters used here fire change reports while the clone still has owner id 0, because
            // OwnerId is copied last and OwnerInstanceId is not copied at all.
            LocationSettingsFeature clone = ((LocationSettingsFeature)(aClone));
            clone.IsStartLocation = this.IsStartLocation;
            // The condition is deep-cloned with the clone as its parent. A null condition is
            // skipped, so the clone keeps its own fresh wrapper's value.
            if ((this.InitialDialogCondition != null)) {
                clone.InitialDialogCondition = ((ArticyScriptCondition)(this.InitialDialogCondition.CloneObject(clone, aFirstClassParent)));
            }
            // The whole reference wrapper is cloned and assigned straight to the field, bypassing
            // the InitialDialog setter, so no change report is sent for it.
            if ((this.mInitialDialog != null)) {
                clone.mInitialDialog = ((ArticyValueArticyObject)(this.mInitialDialog.CloneObject(clone, aFirstClassParent)));
            }
            // CustomClone copies from this instance's list wrapper into the clone's existing
            // wrapper, not the other way round.
            this.mBackgrounds.CustomClone(clone.mBackgrounds);
            // This setter runs while the clone still has default owner ids, like IsStartLocation
            // above.
            clone.StartDialogDelay = this.StartDialogDelay;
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
            // The new instance starts with owner ids of zero and fresh wrappers. CloneProperties
            // then overwrites them from this instance.
            LocationSettingsFeature clone = new LocationSettingsFeature();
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
            // Every listed name, and any other string, returns false, so no property of this
            // feature ever counts as overwritten by a locale.
            if (aProperty == "IsStartLocation") return false;
            if (aProperty == "InitialDialogCondition") return false;
            if (aProperty == "InitialDialog") return false;
            if (aProperty == "Backgrounds") return false;
            if (aProperty == "StartDialogDelay") return false;
            return false;
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively, and an unknown name is ignored without
        /// error. Convert.ToSingle accepts any convertible value, so a boxed int 2 becomes 2f,
        /// where a direct (float) cast of a boxed int would throw. The casts for the condition and
        /// the list throw InvalidCastException on a wrong type.
        /// </summary>
        public void setProp(string aProperty, object aValue) {
            if (aProperty == "IsStartLocation") { IsStartLocation=Convert.ToBoolean(aValue); return; }
            if (aProperty == "InitialDialogCondition") { InitialDialogCondition = (ArticyScriptCondition)aValue; return; }
            // The incoming value is passed through BaseScriptFragments.ObjectToModelRep to get an
            // ArticyObject, and the setter then stores it and reports the change.
            if (aProperty == "InitialDialog") { this.InitialDialog=Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue); return; }
            if (aProperty == "Backgrounds") { Backgrounds = (List<ArticyObject>)aValue; return; }
            if (aProperty == "StartDialogDelay") { StartDialogDelay=Convert.ToSingle(aValue); return; }
            
        }
        /// <summary>
        /// Each call wraps the current value in a new ScriptDataProxy. An unknown name returns null
        /// rather than throwing.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty) {
            if (aProperty == "IsStartLocation") return new ScriptDataProxy(this.IsStartLocation);
            if (aProperty == "InitialDialogCondition") return new ScriptDataProxy(this.InitialDialogCondition);
            if (aProperty == "InitialDialog") return new ScriptDataProxy(this.InitialDialog);
            if (aProperty == "Backgrounds") return new ScriptDataProxy(this.Backgrounds);
            if (aProperty == "StartDialogDelay") return new ScriptDataProxy(this.StartDialogDelay);
            return null;
        }
        #endregion

	}

    /// <summary>
    /// Constraint wrapper for feature's 'LocationSettings' properties.
    /// </summary>
    public class LocationSettingsFeatureConstraint  {
		/// <summary>
		/// Set by EnsureConstraints so that the constraint objects are built only once per
		/// instance.
		/// </summary>
		private bool mLoadedConstraints;
		
		#region internal constraint fields
        private Articy.Unity.Constraints.BooleanConstraint mIsStartLocation;
        private Articy.Unity.Constraints.ScriptConstraint mInitialDialogCondition;
        private Articy.Unity.Constraints.ReferenceSlotConstraint mInitialDialog;
        private Articy.Unity.Constraints.ReferenceStripConstraint mBackgrounds;
        private Articy.Unity.Constraints.NumberConstraint mStartDialogDelay;
        #endregion
		
		#region constraint properties
        /// <summary>
        /// Each constraint getter calls EnsureConstraints first, so it never returns null even on
        /// the first access.
        /// </summary>
        public Articy.Unity.Constraints.BooleanConstraint IsStartLocation {
			get {
				this.EnsureConstraints();
				return this.mIsStartLocation;
			}
		}
        public Articy.Unity.Constraints.ScriptConstraint InitialDialogCondition {
			get {
				this.EnsureConstraints();
				return this.mInitialDialogCondition;
			}
		}
        public Articy.Unity.Constraints.ReferenceSlotConstraint InitialDialog {
			get {
				this.EnsureConstraints();
				return this.mInitialDialog;
			}
		}
        public Articy.Unity.Constraints.ReferenceStripConstraint Backgrounds {
			get {
				this.EnsureConstraints();
				return this.mBackgrounds;
			}
		}
        public Articy.Unity.Constraints.NumberConstraint StartDialogDelay {
			get {
				this.EnsureConstraints();
				return this.mStartDialogDelay;
			}
		}
        #endregion

        #region ensure constraints
		/// <summary>
		/// The flag is set before the fields are assigned. A second call, including one from
		/// another getter, returns at once and keeps the same instances.
		/// </summary>
		public virtual void EnsureConstraints() {
			if ((this.mLoadedConstraints == true)) {
				return;
			}
			this.mLoadedConstraints = true;
            this.mIsStartLocation = new Articy.Unity.Constraints.BooleanConstraint(false);
            this.mInitialDialogCondition = new Articy.Unity.Constraints.ScriptConstraint("Condition", "");
            // The type filters are semicolon-terminated name lists. This slot accepts the Dialogue
            // and DialogueFragment names.
            this.mInitialDialog = new Articy.Unity.Constraints.ReferenceSlotConstraint("Dialogue;DialogueFragment;", "", "None;", "");
            this.mBackgrounds = new Articy.Unity.Constraints.ReferenceStripConstraint(10000, "Asset;", "", "None;Image;Video;Audio;Document;Misc;All;", "BackgroundImage;");
            // The bounds are ±3.40282346638529E+38, float.MaxValue written as a double, which
            // matches the float type of StartDialogDelay.
            this.mStartDialogDelay = new Articy.Unity.Constraints.NumberConstraint(-3.40282346638529E+38, 3.40282346638529E+38, 2, 0, 0, null);
        }
        #endregion
    }
}
