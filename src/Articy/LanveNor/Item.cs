/*
 * Defines an item entity whose template carries its feature data; the ItemProperties and
 * VariableBinding features are both read from Template. Scripted property access is split by name:
 * any name containing a dot goes whole to the template, and every other name goes to Entity.
 * Cloning copies the template against the clone before the base class runs.
 */
using System;
using System.Linq;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;

namespace Articy.LanveNor
{
    public class Item : Entity, IObjectWithFeatureItemProperties, IObjectWithFeatureVariableBinding
    {
        #region Properties

        /// <summary>
        /// The template is stored in a wrapper. Unlike the setters of Instruction and Jump, the
        /// Template setter reports no change.
        /// </summary>
        [SerializeField]
        private ArticyValueItemTemplate mTemplate = new ArticyValueItemTemplate();

        public ItemTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        /// <summary>
        /// Static, so one constraint object is shared by all Item instances.
        /// </summary>
        static ItemTemplateConstraint mConstraints = new ItemTemplateConstraint();
        public static ItemTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Both feature getters read through Template, so a template must be set before they are
        /// called.
        /// </summary>
        public ItemPropertiesFeature GetFeatureItemProperties()
        {
            return Template.ItemProperties;
        }

        public VariableBindingFeature GetFeatureVariableBinding()
        {
            return Template.VariableBinding;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            Item lClone = (Item)aClone;
            // The template is cloned with the clone as owner, so the two items do not share one
            // template object.
            if (Template != null) lClone.Template = (ItemTemplate)Template.CloneObject(lClone, aFirstClassParent);
            base.CloneProperties(lClone, aFirstClassParent);
        }

        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        public override void setProp(string aProperty, object aValue)
        {
            // A name of the form "A.B" contains a dot and is passed unchanged to Template.setProp.
            // The switch holds only the default case, so every other name goes to Entity; getProp
            // below splits names the same way.
            if (aProperty.Contains(".")) Template.setProp(aProperty, aValue); else
            switch (aProperty)
            {
                default:
                    base.setProp(aProperty, aValue);
                    break;
            }
        }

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
