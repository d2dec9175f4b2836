/*
 * Runs an articy zone whose feature data lives in one serialized template value. The two feature
 * getters read from that template. Cloning copies the template onto the new object before the base
 * zone copies its own state. Script property access sends dotted names into the template and plain
 * names to the base zone.
 */
namespace Articy.LanveNor
{
	public class NPCClickableDialogTemplate : global::Articy.Unity.Zone, global::Articy.Unity.Interfaces.IZone, global::Articy.Unity.Interfaces.IPropertyProvider, global::Articy.LanveNor.IObjectWithFeatureDialogZoneProperties, global::Articy.LanveNor.IObjectWithFeatureDisplayCondition
	{
		/// <summary>
		/// Serialized holder for the template; the Template property reads and writes through its
		/// GetValue and SetValue.
		/// </summary>
		[global::UnityEngine.SerializeField]
	    private global::Articy.LanveNor.ArticyValueNPCClickableDialogTemplateTemplate mTemplate = new global::Articy.LanveNor.ArticyValueNPCClickableDialogTemplateTemplate();
		
		public global::Articy.LanveNor.Templates.NPCClickableDialogTemplateTemplate Template
		{
			get
			{
				return mTemplate.GetValue();
			}
			set
			{
				mTemplate.SetValue(value);
			}
		}
		
		/// <summary>
		/// Static, so every object of this class shares one constraint instance.
		/// </summary>
		private static global::Articy.LanveNor.Templates.NPCClickableDialogTemplateTemplateConstraint mConstraints = new global::Articy.LanveNor.Templates.NPCClickableDialogTemplateTemplateConstraint();
		
		public static global::Articy.LanveNor.Templates.NPCClickableDialogTemplateTemplateConstraint Constraints
		{
			get { return mConstraints; }
		}
		
		public global::Articy.LanveNor.Features.DialogZonePropertiesFeature GetFeatureDialogZoneProperties()
		{
			return this.Template.DialogZoneProperties;
		}
	
		public global::Articy.LanveNor.Features.DisplayConditionFeature GetFeatureDisplayCondition()
		{
			return this.Template.DisplayCondition;
		}
		
		protected override void CloneProperties(object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
		{
			var lObject = (global::Articy.LanveNor.NPCClickableDialogTemplate)aClone;
			// The template is cloned with the clone and its first-class parent passed in, not
			// assigned by reference; a null template is left unset on the clone.
			if(this.Template != null) lObject.Template = (global::Articy.LanveNor.Templates.NPCClickableDialogTemplateTemplate)this.Template.CloneObject(lObject, aFirstClassParent);
			base.CloneProperties(aClone, aFirstClassParent);
		}
		
		public override bool IsLocalizedPropertyOverwritten(string aProperty)
		{
			// Adds no localized properties of its own, so the base class answers for every name.
			return base.IsLocalizedPropertyOverwritten(aProperty);
		}
		
		public override void setProp(string aProperty, object aValue)
		{
            // dispatch ".": search in sub-objects.
            if(aProperty.Contains("."))
            {
                // Any name containing a dot is passed whole to the template, which resolves the
                // rest of the path; the base setter is skipped.
                Template.setProp(aProperty, aValue); 
                return;
            }
			base.setProp(aProperty, aValue);
		}
		
		public override global::Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
		{
            // dispatch ".": search in sub-objects.
            if (aProperty.Contains("."))
            {
                // Reads follow the same split: dotted names go to the template, plain names to the
                // base zone.
                return Template.getProp(aProperty); 
            }
			return base.getProp(aProperty);
		}
	}
}
