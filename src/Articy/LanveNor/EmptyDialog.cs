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
    /// A dialogue fragment that shows nothing: the flow passes over it. Its template has no feature.
    /// </summary>
    public class EmptyDialog : DialogueFragment, IDialogueFragment, IPropertyProvider
    {
        #region Properties

        [SerializeField]
        private ArticyValueEmptyDialogTemplate mTemplate = new ArticyValueEmptyDialogTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public EmptyDialogTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static EmptyDialogTemplateConstraint mConstraints = new EmptyDialogTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every EmptyDialog, not one per instance.
        /// </summary>
        public static EmptyDialogTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions


        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            EmptyDialog lClone = (EmptyDialog)aClone;
            if (Template != null) lClone.Template = (EmptyDialogTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
