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
    /// Settings for a chat conversation: speaker portrait and name, and whether the conversation is
    /// used in the minigame.
    /// </summary>
    [Serializable()]
    public class ChatConversationPropertiesFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
    {
        
        #region Property fields
        
        [UnityEngine.SerializeField()]
        private ArticyValueArticyObject mSpeakerImage = new ArticyValueArticyObject();
        [UnityEngine.SerializeField()]
        private string mSpeakerName;
        [UnityEngine.SerializeField()]
        private bool mUsedInBeaMinigame;

        #endregion
        
        #region Property methods
        
        /// <summary>
        /// Actor image showed in the first phase of the conversation.
        /// </summary>
        public global::Articy.Unity.ArticyObject SpeakerImage
        {
            get
            {
                return this.mSpeakerImage.GetValue();
            }
            set
            {
                global::Articy.Unity.ArticyObject oldArticyValue = this.mSpeakerImage.GetValue();
                this.mSpeakerImage.SetValue(value);
                Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ChatConversationProperties.SpeakerImage", oldArticyValue, this.mSpeakerImage.GetValue());
            }
        }

        /// <summary>
        /// Name of the character speaking (DO NOT TRANSLATE!)
        /// </summary>
        public string Unresolved_SpeakerName
        {
            // Returns the raw stored text; use this where the exact stored string is needed, as in
            // cloning.
            get
            {
                return this.mSpeakerName;
            }
		}
				
		/// <summary>
		/// Same as property, but resolves all formula and alternatives between { }.
		/// </summary>
		public string SpeakerName
		{
			get
			{
				// Resolves the { } formulas and alternatives on every read, so the result can
				// change with game state.
				return global::Articy.Unity.ArticyTextExtension.Resolve(this, this.mSpeakerName);
			}
			set
			{
				// The report carries raw strings, never resolved ones.
				string oldValue = this.mSpeakerName;
				this.mSpeakerName = value;
                global::Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ChatConversationProperties.SpeakerName", oldValue, this.mSpeakerName);
			}
		}

        /// <summary>
        /// Determines if the conversation can be used with the B.E.A. chat system.
        /// </summary>
        public bool UsedInBeaMinigame
        {
            get
            {
                return this.mUsedInBeaMinigame;
            }
            set
            {
                var oldValue = this.mUsedInBeaMinigame;
                this.mUsedInBeaMinigame = value;
                global::Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ChatConversationProperties.UsedInBeaMinigame", oldValue, this.mUsedInBeaMinigame);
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
               
        private void CloneProperties(object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Features.ChatConversationPropertiesFeature cloned = (global::Articy.LanveNor.Features.ChatConversationPropertiesFeature)aClone;
			
			if (this.mSpeakerImage != null)
			{
				cloned.mSpeakerImage = (global::Articy.Unity.ArticyValueArticyObject)this.mSpeakerImage.CloneObject(cloned, aFirstClassParent);
			}
			
    		// The raw text is copied; copying the resolved SpeakerName would freeze formulas into
    		// plain text in the clone.
    		cloned.SpeakerName = this.Unresolved_SpeakerName;
            cloned.UsedInBeaMinigame = this.UsedInBeaMinigame;
            // Only OwnerId is copied; the instance id is set by the caller.
            cloned.OwnerId = OwnerId;

        }
		
		public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Features.ChatConversationPropertiesFeature cloned = new global::Articy.LanveNor.Features.ChatConversationPropertiesFeature();
            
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

            switch (aProperty)
            {
                case "SpeakerImage":
                {
                    this.SpeakerImage = BaseScriptFragments.ObjectToModelRep(aValue);
                    return;
                }

                case "SpeakerName":
                {
                    // Convert.ToString turns null into an empty string, so a script can never
                    // store null here.
                    this.SpeakerName = Convert.ToString(aValue);
                    return;
                }

                case "UsedInBeaMinigame":
                {
                    this.UsedInBeaMinigame = Convert.ToBoolean(aValue);
                    return;
                }
            }
        }
		
        public ScriptDataProxy getProp(string aProperty)
        {

            switch (aProperty)
            {
                case "SpeakerImage":
                {
                    return new ScriptDataProxy(this.SpeakerImage);
                }

                case "SpeakerName":
                {
                    return new ScriptDataProxy(this.SpeakerName);
                }

                case "UsedInBeaMinigame":
                {
                    return new ScriptDataProxy(this.UsedInBeaMinigame);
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
    public class ChatConversationPropertiesFeatureConstraint
    {
        private bool mLoadedConstraints;   // Just to avoid overhead due to unnecessary constraint loads 

        #region Constraint fields
        
        private ReferenceSlotConstraint mSpeakerImage;
        private TextConstraint mSpeakerName;
        private BooleanConstraint mUsedInBeaMinigame;
        #endregion
        
        #region Constraint properties
        
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public ReferenceSlotConstraint SpeakerImage
        {
            get
            {
                this.EnsureConstraints();
                return mSpeakerImage;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public TextConstraint SpeakerName
        {
            get
            {
                this.EnsureConstraints();
                return mSpeakerName;
            }
        }
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public BooleanConstraint UsedInBeaMinigame
        {
            get
            {
                this.EnsureConstraints();
                return mUsedInBeaMinigame;
            }
        }

        #endregion
        
        #region Loading of constraints

        public virtual void EnsureConstraints()
        {
            if (this.mLoadedConstraints)
            {
                return;
            }

            this.mLoadedConstraints = true;

            // Same image slot constraint as the actor portraits.
            mSpeakerImage = new ReferenceSlotConstraint("Asset;", "", "None;Image;", "");
            // Text limit of 2048 characters.
            mSpeakerName = new TextConstraint(2048d, "", null, false, false);
            mUsedInBeaMinigame = new BooleanConstraint(false);
        }

        #endregion
    }
}
