/*
 * Wraps a dialog-zone object whose own properties live in a serialized template. Typed code
 * reaches them through Template, and the string-keyed setProp and getProp send dotted names to the
 * template and every other name to the Zone base. Cloning gives the copy its own template, owned
 * by the clone, before the base class copies the rest.
 */
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using System;
using System.Linq;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;


namespace Articy.LanveNor // represents the project name in which you can add GVs and general functionalities
{
    public class DialogZone : Zone, IZone, IObjectWithFeatureDialogZoneProperties
    {
        #region Template
        [SerializeField]
        private ArticyValueDialogZoneTemplate mTemplate = new ArticyValueDialogZoneTemplate();
        public Articy.LanveNor.Templates.DialogZoneTemplate Template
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
        #endregion

        #region Constraints
        /// <summary>
        /// Created once and shared by every DialogZone through the static Constraints getter, so it
        /// is never per instance.
        /// </summary>
        private static DialogZoneTemplateConstraint mConstraints = new DialogZoneTemplateConstraint();
        public static DialogZoneTemplateConstraint Constraints
        {
            get
            {
                return mConstraints;
            }
        }
        #endregion

        #region Getter Methods
        public Articy.LanveNor.Features.DialogZonePropertiesFeature GetFeatureDialogZoneProperties()
        {
            return Template.DialogZoneProperties;
        }
        #endregion

        /// <summary>
        /// The template is cloned with the clone as its owner, so the copy does not share template
        /// state with this zone.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var clone = (DialogZone)aClone;
            if(Template != null)
            {
                clone.Template = (DialogZoneTemplate)this.Template.CloneObject(clone, aFirstClassParent);
            }
            base.CloneProperties(clone, aFirstClassParent);
        }
        
        public
    override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        public override void setProp(string aProperty, object aValue)
        {
            // A dotted name such as "Feature.Property" addresses a template feature; a name with
            // no dot goes to the base class.
            if (aProperty.Contains("."))
            {
                Template.setProp(aProperty, aValue);
            }
            else
            base.setProp(aProperty, aValue);
        }
        public override ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty.Contains("."))
            {
                return Template.getProp(aProperty);
            }
            else
            return base.getProp(aProperty);
        }
    }
}
