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
    /// A game event entity that names the dialogue to play after the current chat bubble closes.
    /// </summary>
    public class StartDialogGameEvent : Entity, IEntity, IPropertyProvider, IObjectWithFeatureDialogZoneProperties
    {
        #region Properties

        [SerializeField]
        private ArticyValueStartDialogGameEventTemplate mTemplate = new ArticyValueStartDialogGameEventTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public StartDialogGameEventTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static StartDialogGameEventTemplateConstraint mConstraints = new StartDialogGameEventTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every StartDialogGameEvent, not one per instance.
        /// </summary>
        public static StartDialogGameEventTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Reads through Template, so this throws if Template is null.
        /// </summary>
        public DialogZonePropertiesFeature GetFeatureDialogZoneProperties()
        {
            return Template.DialogZoneProperties;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            StartDialogGameEvent lClone = (StartDialogGameEvent)aClone;
            if (Template != null) lClone.Template = (StartDialogGameEventTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
