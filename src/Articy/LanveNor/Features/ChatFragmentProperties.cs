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
    /// Holds the number that orders a chat fragment within its conversation.
    /// </summary>
    [Serializable()]
    public class ChatFragmentPropertiesFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
    {
        
        #region Property fields
        
        /// <summary>
        /// Stored as float, so orders can fall between whole numbers, e.g. 1.5 between 1 and 2.
        /// </summary>
        [UnityEngine.SerializeField()]
        private float mProgressivoChat;

        #endregion
        
        #region Property methods
        
        /// <summary>
        /// Determines the order of progression in the conversation.
        /// </summary>
        public float ProgressivoChat
        {
            get
            {
                return this.mProgressivoChat;
            }
            set
            {
                // Old value taken first so the report holds both values.
                var oldValue = this.mProgressivoChat;
                this.mProgressivoChat = value;
                global::Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "ChatFragmentProperties.ProgressivoChat", oldValue, this.mProgressivoChat);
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
            global::Articy.LanveNor.Features.ChatFragmentPropertiesFeature cloned = (global::Articy.LanveNor.Features.ChatFragmentPropertiesFeature)aClone;


            // Goes through the setter, so the clone raises a change report while its owner ids are
            // still zero.
            cloned.ProgressivoChat = this.ProgressivoChat;
            cloned.OwnerId = OwnerId;

        }
		
		public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Features.ChatFragmentPropertiesFeature cloned = new global::Articy.LanveNor.Features.ChatFragmentPropertiesFeature();
            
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
                case "ProgressivoChat":
                {
                    // Convert.ToSingle narrows doubles and parses strings with the current
                    // culture; text that does not parse throws FormatException.
                    this.ProgressivoChat = Convert.ToSingle(aValue);
                    return;
                }
            }
        }
		
        public ScriptDataProxy getProp(string aProperty)
        {

            switch (aProperty)
            {
                case "ProgressivoChat":
                {
                    // The float is wrapped as is for the script engine.
                    return new ScriptDataProxy(this.ProgressivoChat);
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
    public class ChatFragmentPropertiesFeatureConstraint
    {
        private bool mLoadedConstraints;   // Just to avoid overhead due to unnecessary constraint loads 

        #region Constraint fields
        
        private NumberConstraint mProgressivoChat;
        #endregion
        
        #region Constraint properties
        
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public NumberConstraint ProgressivoChat
        {
            get
            {
                this.EnsureConstraints();
                return mProgressivoChat;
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

            // Range is the full float range, so no order value is rejected.
            mProgressivoChat = new NumberConstraint(float.MinValue, float.MaxValue, 0, 0, 0, null);
        }

        #endregion
    }
}
