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
    /// An entity for a skill; its template holds the skill's name, description, image and variables.
    /// </summary>
    public class SkillTemplate : Entity, IEntity, IPropertyProvider, IObjectWithFeatureSkillData
    {
        #region Properties

        [SerializeField]
        private ArticyValueSkillTemplateTemplate mTemplate = new ArticyValueSkillTemplateTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public SkillTemplateTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static SkillTemplateTemplateConstraint mConstraints = new SkillTemplateTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every SkillTemplate, not one per instance.
        /// </summary>
        public static SkillTemplateTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Reads through Template, so this throws if Template is null.
        /// </summary>
        public SkillDataFeature GetFeatureSkillData()
        {
            return Template.SkillData;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            SkillTemplate lClone = (SkillTemplate)aClone;
            if (Template != null) lClone.Template = (SkillTemplateTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
