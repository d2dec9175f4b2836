using System;
using System.Linq;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;

namespace Articy.LanveNor
{
    /// <summary>
    /// A clickable zone whose click condition, links, cursors and item use come from its template.
    /// </summary>
    public class Conditional_Zone : Zone, IZone, IPropertyProvider, IObjectWithFeatureZoneCondition
    {
        #region Properties

        [SerializeField]
        private ArticyValueConditional_ZoneTemplate mTemplate = new ArticyValueConditional_ZoneTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public Conditional_ZoneTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static Conditional_ZoneTemplateConstraint mConstraints = new Conditional_ZoneTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every Conditional_Zone, not one per instance.
        /// </summary>
        public static Conditional_ZoneTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Reads through Template, so this throws if Template is null.
        /// </summary>
        public ZoneConditionFeature GetFeatureZoneCondition()
        {
            return Template.ZoneCondition;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            Conditional_Zone lClone = (Conditional_Zone)aClone;
            if (Template != null) lClone.Template = (Conditional_ZoneTemplate)Template.CloneObject(lClone, aFirstClassParent);
            base.CloneProperties(lClone, aFirstClassParent);
        }

        /// <summary>
        /// Defers to the base answer.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        /// <summary>
        /// A name with a dot, such as "Feature.Prop", goes to the template; other names go to the
        /// base class.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            if (aProperty.Contains(".")) Template.setProp(aProperty, aValue); else
            switch (aProperty)
            {
                default:
                    base.setProp(aProperty, aValue);
                    break;
            }
        }

        /// <summary>
        /// Reads by the same rule as setProp.
        /// </summary>
        public override global::Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty.Contains(".")) return Template.getProp(aProperty); else
            switch (aProperty)
            {
                default:
                    return base.getProp(aProperty);
            }
        }

        #endregion
    }
}
