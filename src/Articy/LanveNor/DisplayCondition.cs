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
    /// A location image shown only while the ShowMeIf script of its template holds.
    /// </summary>
    public class DisplayCondition : LocationImage, ILocationImage, IPropertyProvider, IObjectWithFeatureDisplayCondition
    {
        #region Properties

        [SerializeField]
        private ArticyValueDisplayConditionTemplate mTemplate = new ArticyValueDisplayConditionTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public DisplayConditionTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static DisplayConditionTemplateConstraint mConstraints = new DisplayConditionTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every DisplayCondition, not one per instance.
        /// </summary>
        public static DisplayConditionTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Reads through Template, so this throws if Template is null.
        /// </summary>
        public DisplayConditionFeature GetFeatureDisplayCondition()
        {
            return Template.DisplayCondition;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            DisplayCondition lClone = (DisplayCondition)aClone;
            if (Template != null) lClone.Template = (DisplayConditionTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
