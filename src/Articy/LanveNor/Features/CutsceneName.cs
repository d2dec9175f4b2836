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
    /// Holds the name of a cutscene, read raw or with { } formulas resolved.
    /// </summary>
    [Serializable()]
    public class CutsceneNameFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
    {
        
        #region Property fields
        
        [UnityEngine.SerializeField()]
        private string mCutsceneName;

        #endregion
        
        #region Property methods
        
        /// <summary>
        /// Name of the cutscene (DO NOT TRANSLATE!)
        /// </summary>
        public string Unresolved_CutsceneName
        {
            get
            {
                // Raw text, used when cloning so formulas survive.
                return this.mCutsceneName;
            }
		}
				
		/// <summary>
		/// Same as property, but resolves all formula and alternatives between { }.
		/// </summary>
		public string CutsceneName
		{
			get
			{
				// Resolved on every read against this object's state.
				return global::Articy.Unity.ArticyTextExtension.Resolve(this, this.mCutsceneName);
			}
			set
			{
				string oldValue = this.mCutsceneName;
				this.mCutsceneName = value;
                // The report path repeats the name twice because feature and property share one
                // name.
                global::Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "CutsceneName.CutsceneName", oldValue, this.mCutsceneName);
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
            global::Articy.LanveNor.Features.CutsceneNameFeature cloned = (global::Articy.LanveNor.Features.CutsceneNameFeature)aClone;


            // The raw value is copied so the clone resolves its own formulas later.
            cloned.CutsceneName = this.Unresolved_CutsceneName;
            cloned.OwnerId = OwnerId;

        }
		
		public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Features.CutsceneNameFeature cloned = new global::Articy.LanveNor.Features.CutsceneNameFeature();
            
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
                case "CutsceneName":
                {
                    // A null script value becomes an empty string.
                    this.CutsceneName = Convert.ToString(aValue);
                    return;
                }
            }
        }
		
        public ScriptDataProxy getProp(string aProperty)
        {

            switch (aProperty)
            {
                case "CutsceneName":
                {
                    return new ScriptDataProxy(this.CutsceneName);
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
    public class CutsceneNameFeatureConstraint
    {
        private bool mLoadedConstraints;   // Just to avoid overhead due to unnecessary constraint loads 

        #region Constraint fields
        
        private TextConstraint mCutsceneName;
        #endregion
        
        #region Constraint properties
        
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public TextConstraint CutsceneName
        {
            get
            {
                this.EnsureConstraints();
                return mCutsceneName;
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

            // 2048-character limit, the same as SpeakerName.
            mCutsceneName = new TextConstraint(2048d, "", null, false, false);
        }

        #endregion
    }
}
