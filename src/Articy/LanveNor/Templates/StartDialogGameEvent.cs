using System;

using Articy.Unity;
using Articy.Unity.Constraints;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using Articy.LanveNor.Features;
using Articy.LanveNor.Features;

namespace Articy.LanveNor.Templates
{
    /// <summary>
    /// Template data for an event that starts a dialog zone; its only content is the
    /// DialogZoneProperties feature, which it clones, keeps in step on owner ids and exposes to
    /// scripts by path.
    /// </summary>
    [Serializable()]
    public class StartDialogGameEventTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
    {
        
        #region Feature fields
        
        
        [UnityEngine.SerializeField()]
        private ArticyValueDialogZonePropertiesFeature mDialogZoneProperties = new ArticyValueDialogZonePropertiesFeature();
        
        #endregion
        
        #region Feature properties
        
        /// <summary>
        /// Since the feature is declared as mandatory, the property containing it is a 
        /// ArticyStructValue&lt;..&gt; that has implicit conversions defined to simplify access
        /// ... well, because you can't return a ref to feature otherwise from this property
        /// that still supports notification of script actions on values.
        /// 
        /// To simply iterate all supported features you may go for ArticyObject.GetAllFeatures() 
        /// that has support for features with object references instead of having to go through 
        /// those static Guid references.
        /// 
        /// And if you don't need notification of script changes, you may use the Feature() object 
        /// extension method. Then you can remove the ArticyValue() wrapper.
        /// </summary>
        public Articy.LanveNor.Features.DialogZonePropertiesFeature DialogZoneProperties
        {
            get
            {
                // Each read goes through the ArticyValue wrapper, so callers get whatever feature
                // instance the wrapper currently holds rather than a cached copy.
                return this.mDialogZoneProperties.GetValue();
            }
            set
            {
                this.mDialogZoneProperties.SetValue(value);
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
            
                // The feature keeps its own owner id for its change reports, so it has to follow
                // the template's id or those reports would name the wrong owner.
                DialogZoneProperties.OwnerId = value;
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
                
                // Same as OwnerId: the feature must carry the same instance id so reports from it
                // reach the right cloned instance.
                DialogZoneProperties.OwnerInstanceId = value;
            }
		}

        #endregion
                
        #region Cloning
               
        /// <summary>
        /// Copies the feature and OwnerId into the clone; OwnerInstanceId is not copied here, so
        /// the clone keeps whatever instance id it is given afterwards.
        /// </summary>
        private void CloneProperties(object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Templates.StartDialogGameEventTemplate cloned = (global::Articy.LanveNor.Templates.StartDialogGameEventTemplate)aClone;
			
			
			// A null feature is skipped, leaving the clone's freshly constructed feature in place.
			if (DialogZoneProperties != null)
			{
				// The feature is deep-cloned with the new template as parent, so edits on the
				// clone never reach the original's feature.
				cloned.DialogZoneProperties = (global::Articy.LanveNor.Features.DialogZonePropertiesFeature)DialogZoneProperties.CloneObject(cloned, aFirstClassParent);
			}
			
            // Set last so the setter also pushes the id into the cloned feature assigned just
            // above; setting it before that assignment would leave the new feature with a stale
            // id.
            cloned.OwnerId = OwnerId;

        }
		
		public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            global::Articy.LanveNor.Templates.StartDialogGameEventTemplate cloned = new global::Articy.LanveNor.Templates.StartDialogGameEventTemplate();
            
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

            // No property of this template is localized, so none can count as overwritten.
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

            // Only the first dot splits the path, so "DialogZoneProperties.A.B" passes "A.B" on to
            // the feature.
            int iSepIdx = aProperty.IndexOf('.');

            // A path with no dot names no feature and is ignored without error.
            if (iSepIdx != -1)
            {
                string firstPart  = aProperty.Substring(0, iSepIdx);
                string secondPart = aProperty.Substring(iSepIdx + 1);

                // Any other first segment is ignored; the name match is exact and case-sensitive.
                if (firstPart == "DialogZoneProperties")
                {
                    this.DialogZoneProperties.setProp(secondPart, aValue);
                }
            }
        }
		
        /// <summary>
        /// Reads a value by path, splitting at the first dot like setProp.
        /// </summary>
        public ScriptDataProxy getProp(string aProperty)
        {

            int iSepIdx = aProperty.IndexOf('.');

            if (iSepIdx != -1)
            {
                string firstPart  = aProperty.Substring(0, iSepIdx);
                string secondPart = aProperty.Substring(iSepIdx + 1);

                if (firstPart == "DialogZoneProperties")
                {
                    return this.DialogZoneProperties.getProp(secondPart);
                }
            }

            // Unknown feature names and paths without a dot give null rather than an exception.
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
    public class StartDialogGameEventTemplateConstraint
    {
        
        #region Constraint fields
        
        /// <summary>
        /// Created once per instance, so each template instance can hold its own constraint
        /// overrides.
        /// </summary>
        private DialogZonePropertiesFeatureConstraint mDialogZoneProperties = new DialogZonePropertiesFeatureConstraint();
        #endregion
        
        #region Constraint properties
        
        /// <summary>
        /// If the feature has not been overwritten on this instance, the value 
        /// from the constraints is provided. Same goes on the feature level then.
        /// </summary>
        public DialogZonePropertiesFeatureConstraint DialogZoneProperties
        {
            get
            {
                return mDialogZoneProperties;
            }
        }
        #endregion
    }
}
