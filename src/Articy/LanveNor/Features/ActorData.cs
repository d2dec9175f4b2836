using System;

using Articy.Unity;
using Articy.Unity.Constraints;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;

namespace Articy.LanveNor.Features
{
    /// <summary>
    /// Per-character data: whether the character is main, one portrait per mood, and the two items
    /// the character wants; every setter reports the change to the database notifications.
    /// </summary>
    [Serializable()]
    public class ActorDataFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
    {
        
        #region Property fields
        
        [UnityEngine.SerializeField()]
        private bool mIsMainCharacter;
        [UnityEngine.SerializeField()]
        private ArticyValueArticyObject mNeutralActorImage = new ArticyValueArticyObject();
        [UnityEngine.SerializeField()]
        private ArticyValueArticyObject mHappyActorImage = new ArticyValueArticyObject();
        [UnityEngine.SerializeField()]
        private ArticyValueArticyObject mSadActorImage = new ArticyValueArticyObject();
        [UnityEngine.SerializeField()]
        private ArticyValueArticyObject mAngryActorImage = new ArticyValueArticyObject();
        [UnityEngine.SerializeField()]
        private ArticyValueArticyObject mPrimaryItem = new ArticyValueArticyObject();
        [UnityEngine.SerializeField()]
        private ArticyValueArticyObject mSecondaryItem = new ArticyValueArticyObject();

        #endregion
        
        #region Property methods
        
        /// <summary>
        /// Determines if this character must always be shown during the minigame.
        /// </summary>
        public bool IsMainCharacter
        {
            get
            {
                return this.mIsMainCharacter;
            }
            set
            {
                // The old value is captured before assignment so the change report carries both
                // sides.
                var oldValue = this.mIsMainCharacter;
                this.mIsMainCharacter = value;
                // The reported path "ActorData.IsMainCharacter" must match the getProp/setProp
                // name after the feature prefix, or listeners keyed on it miss the change.
                global::Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ActorData.IsMainCharacter", oldValue, this.mIsMainCharacter);
            }
        }

        /// <summary>
        /// Default image of the actor (no color)
        /// </summary>
        public global::Articy.Unity.ArticyObject NeutralActorImage
        {
            get
            {
                return this.mNeutralActorImage.GetValue();
            }
            set
            {
                // The old value is read from the wrapper before SetValue replaces it.
                global::Articy.Unity.ArticyObject oldArticyValue = this.mNeutralActorImage.GetValue();
                this.mNeutralActorImage.SetValue(value);
                // Reports under "ActorData.NeutralActorImage" with the owner ids, so the owner
                // must have set OwnerId before this fires for the report to reach it.
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ActorData.NeutralActorImage", oldArticyValue, this.mNeutralActorImage.GetValue());
            }
        }

        /// <summary>
        /// Actor image depicturing a happy emotion
        /// </summary>
        public global::Articy.Unity.ArticyObject HappyActorImage
        {
            get
            {
                return this.mHappyActorImage.GetValue();
            }
            set
            {
                global::Articy.Unity.ArticyObject oldArticyValue = this.mHappyActorImage.GetValue();
                this.mHappyActorImage.SetValue(value);
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ActorData.HappyActorImage", oldArticyValue, this.mHappyActorImage.GetValue());
            }
        }

        /// <summary>
        /// Actor image depicturing a sad emotion
        /// </summary>
        public global::Articy.Unity.ArticyObject SadActorImage
        {
            get
            {
                return this.mSadActorImage.GetValue();
            }
            set
            {
                global::Articy.Unity.ArticyObject oldArticyValue = this.mSadActorImage.GetValue();
                this.mSadActorImage.SetValue(value);
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ActorData.SadActorImage", oldArticyValue, this.mSadActorImage.GetValue());
            }
        }

        /// <summary>
        /// Actor image depicturing an angry emotion
        /// </summary>
        public global::Articy.Unity.ArticyObject AngryActorImage
        {
            get
            {
                return this.mAngryActorImage.GetValue();
            }
            set
            {
                global::Articy.Unity.ArticyObject oldArticyValue = this.mAngryActorImage.GetValue();
                this.mAngryActorImage.SetValue(value);
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ActorData.AngryActorImage", oldArticyValue, this.mAngryActorImage.GetValue());
            }
        }

        /// <summary>
        /// Primary item this character wants to get.
        /// </summary>
        public global::Articy.Unity.ArticyObject PrimaryItem
        {
            get
            {
                return this.mPrimaryItem.GetValue();
            }
            set
            {
                global::Articy.Unity.ArticyObject oldArticyValue = this.mPrimaryItem.GetValue();
                this.mPrimaryItem.SetValue(value);
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ActorData.PrimaryItem", oldArticyValue, this.mPrimaryItem.GetValue());
            }
        }

        /// <summary>
        /// Secondary item this character wants to get.
        /// </summary>
        public global::Articy.Unity.ArticyObject SecondaryItem
        {
            get
            {
                return this.mSecondaryItem.GetValue();
            }
            set
            {
                global::Articy.Unity.ArticyObject oldArticyValue = this.mSecondaryItem.GetValue();
                this.mSecondaryItem.SetValue(value);
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ActorData.SecondaryItem", oldArticyValue, this.mSecondaryItem.GetValue());
            }
        }
        #endregion
        
        #region Automatic ID updates

        /// <summary>
        /// The ID of the parental flow fragment or the flow fragment that
        /// owns this Entity as a feature. We keep this updated whenever
        /// this object is moved in or out another flow fragment to produce
        /// the Ids needed for the TryGetObject.
        /// </summary>
        [UnityEngine.SerializeField()]
        private ulong mOwnerId;
		
		public ulong OwnerId
		{
			get { return this.mOwnerId; }
			set 
			{ 
                mOwnerId = value; 
            }
		}


        /// <summary>
        /// The instance id is a counter to be able to produce unique ids
        /// when an object is cloned.
        /// </summary>
        [UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;

		public uint OwnerInstanceId 
        {
			get { return this.mOwnerInstanceId; }
			set 
			{ 
                mOwnerInstanceId = value; 
            }
		}

        #endregion
                
        #region Cloning
               
        /// <summary>
        /// Copies every value into the clone; image and item wrappers are cloned rather than shared
        /// so the two objects can change apart.
        /// </summary>
        private void CloneProperties(object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Features.ActorDataFeature cloned = (global::Articy.LanveNor.Features.ActorDataFeature)aClone;

            // Goes through the setter, so this assignment also raises a change report using the
            // clone's ids, which are still zero at this point.
            cloned.IsMainCharacter = this.IsMainCharacter;
			// A null wrapper is skipped and the clone keeps the empty wrapper made by its field
			// initializer.
			if (this.mNeutralActorImage != null)
			{
				cloned.mNeutralActorImage = (global::Articy.Unity.ArticyValueArticyObject)this.mNeutralActorImage.CloneObject(cloned, aFirstClassParent);
			}
			if (this.mHappyActorImage != null)
			{
				cloned.mHappyActorImage = (global::Articy.Unity.ArticyValueArticyObject)this.mHappyActorImage.CloneObject(cloned, aFirstClassParent);
			}
			if (this.mSadActorImage != null)
			{
				cloned.mSadActorImage = (global::Articy.Unity.ArticyValueArticyObject)this.mSadActorImage.CloneObject(cloned, aFirstClassParent);
			}
			if (this.mAngryActorImage != null)
			{
				cloned.mAngryActorImage = (global::Articy.Unity.ArticyValueArticyObject)this.mAngryActorImage.CloneObject(cloned, aFirstClassParent);
			}
			if (this.mPrimaryItem != null)
			{
				cloned.mPrimaryItem = (global::Articy.Unity.ArticyValueArticyObject)this.mPrimaryItem.CloneObject(cloned, aFirstClassParent);
			}
			if (this.mSecondaryItem != null)
			{
				cloned.mSecondaryItem = (global::Articy.Unity.ArticyValueArticyObject)this.mSecondaryItem.CloneObject(cloned, aFirstClassParent);
			}
            // OwnerInstanceId is left for the caller to assign, keeping cloned instances distinct.
            cloned.OwnerId = OwnerId;

        }
		
		public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Features.ActorDataFeature cloned = new global::Articy.LanveNor.Features.ActorDataFeature();
            
            CloneProperties(cloned, aFirstClassParent);
            
            return cloned;
        }

        #endregion
		
		#region Localization overwrite

        /// <summary>
        /// Obtains the information if a given template property has been overwritten 
        /// at some point by calling one of the normal setters.
        /// 
        /// Note that changing 'overwritten' also reports into ArticyTempDataManager in non-fixed mode.
        /// </summary>
        /// <param name="aProperties">The full path of the property within the template.</param>
		public virtual bool IsLocalizedPropertyOverwritten (string aProperty)
        {

            // None of these properties is localized, so this is always false.
            return false;
        }
		
		#endregion			
        
        #region Property System

        /// <summary>
        /// This method allows setting values or feature values according to the
        /// given property path just like the getter can be used to read any feature 
        /// value.
        /// </summary>
        /// <param name="aProperty">The path of the property to set like "Features.Feature_Name.Property_Name"</param>
        /// <param name="aValue">The value to set</param>
        public void setProp(string aProperty, object aValue)
        {

            // Names are matched exactly, with no feature prefix; unknown names are ignored without
            // error.
            switch (aProperty)
            {
                case "IsMainCharacter":
                {
                    // Convert.ToBoolean accepts bool, numbers (non-zero is true) and
                    // "True"/"False" strings; other text throws FormatException.
                    this.IsMainCharacter = Convert.ToBoolean(aValue);
                    return;
                }

                case "NeutralActorImage":
                {
                    // Script values arrive in script form and are turned back into model objects
                    // before being stored.
                    this.NeutralActorImage = BaseScriptFragments.ObjectToModelRep(aValue);
                    return;
                }

                case "HappyActorImage":
                {
                    this.HappyActorImage = BaseScriptFragments.ObjectToModelRep(aValue);
                    return;
                }

                case "SadActorImage":
                {
                    this.SadActorImage = BaseScriptFragments.ObjectToModelRep(aValue);
                    return;
                }

                case "AngryActorImage":
                {
                    this.AngryActorImage = BaseScriptFragments.ObjectToModelRep(aValue);
                    return;
                }

                case "PrimaryItem":
                {
                    this.PrimaryItem = BaseScriptFragments.ObjectToModelRep(aValue);
                    return;
                }

                case "SecondaryItem":
                {
                    this.SecondaryItem = BaseScriptFragments.ObjectToModelRep(aValue);
                    return;
                }
            }
        }
		
        /// <summary>
        /// Wraps the value for the script engine; an unknown name gives null.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty)
        {

            switch (aProperty)
            {
                case "IsMainCharacter":
                {
                    return new ScriptDataProxy(this.IsMainCharacter);
                }

                case "NeutralActorImage":
                {
                    return new ScriptDataProxy(this.NeutralActorImage);
                }

                case "HappyActorImage":
                {
                    return new ScriptDataProxy(this.HappyActorImage);
                }

                case "SadActorImage":
                {
                    return new ScriptDataProxy(this.SadActorImage);
                }

                case "AngryActorImage":
                {
                    return new ScriptDataProxy(this.AngryActorImage);
                }

                case "PrimaryItem":
                {
                    return new ScriptDataProxy(this.PrimaryItem);
                }

                case "SecondaryItem":
                {
                    return new ScriptDataProxy(this.SecondaryItem);
                }
            }

            return null;
        }
        #endregion
    }

    /// <summary>
    /// The constraints class contains all constraint overwrites contained within 
    /// this template as a copy of the managers constraints data. However, the 
    /// feature constraints are not contained within a feature constraint instance 
    /// as in the manager to allow using different constraints per template instance. 
    /// Because of that, the template does not have the features to access constraints, 
    /// therefore this class exists to provide that access.
    /// </summary>
    public class ActorDataFeatureConstraint
    {
        /// <summary>
        /// Set before the constraints are built, so they are made at most once per instance.
        /// </summary>
        private bool mLoadedConstraints;   // Just to avoid overhead due to unnecessary constraint loads 

        #region Constraint fields
        
        private BooleanConstraint mIsMainCharacter;
        private ReferenceSlotConstraint mNeutralActorImage;
        private ReferenceSlotConstraint mHappyActorImage;
        private ReferenceSlotConstraint mSadActorImage;
        private ReferenceSlotConstraint mAngryActorImage;
        private ReferenceSlotConstraint mPrimaryItem;
        private ReferenceSlotConstraint mSecondaryItem;
        #endregion
        
        #region Constraint properties
        
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public BooleanConstraint IsMainCharacter
        {
            get
            {
                this.EnsureConstraints();
                return mIsMainCharacter;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public ReferenceSlotConstraint NeutralActorImage
        {
            get
            {
                this.EnsureConstraints();
                return mNeutralActorImage;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public ReferenceSlotConstraint HappyActorImage
        {
            get
            {
                this.EnsureConstraints();
                return mHappyActorImage;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public ReferenceSlotConstraint SadActorImage
        {
            get
            {
                this.EnsureConstraints();
                return mSadActorImage;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public ReferenceSlotConstraint AngryActorImage
        {
            get
            {
                this.EnsureConstraints();
                return mAngryActorImage;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public ReferenceSlotConstraint PrimaryItem
        {
            get
            {
                this.EnsureConstraints();
                return mPrimaryItem;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public ReferenceSlotConstraint SecondaryItem
        {
            get
            {
                this.EnsureConstraints();
                return mSecondaryItem;
            }
        }

        #endregion
        
        #region Loading of constraints

        /// <summary>
        /// Builds the fixed constraints on first access; later calls return at once. Not guarded
        /// against concurrent first calls.
        /// </summary>
        public virtual void EnsureConstraints()
        {
            if (this.mLoadedConstraints)
            {
                return;
            }

            this.mLoadedConstraints = true;

            // The boolean constraint defaults to false.
            mIsMainCharacter = new BooleanConstraint(false);
            // Portrait slots use the image constraint; the item slots below use the entity and
            // item constraint.
            mNeutralActorImage = new ReferenceSlotConstraint("Asset;", "", "None;Image;", "");
            mHappyActorImage = new ReferenceSlotConstraint("Asset;", "", "None;Image;", "");
            mSadActorImage = new ReferenceSlotConstraint("Asset;", "", "None;Image;", "");
            mAngryActorImage = new ReferenceSlotConstraint("Asset;", "", "None;Image;", "");
            mPrimaryItem = new ReferenceSlotConstraint("Entity;", "", "None;", "Item;");
            mSecondaryItem = new ReferenceSlotConstraint("Entity;", "", "None;", "Item;");
        }

        #endregion
    }
}
