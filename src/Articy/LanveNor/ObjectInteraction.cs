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
    /// An entity for an object the player interacts with, with actor data from its template.
    /// </summary>
    public class ObjectInteraction : Entity, IEntity, IPropertyProvider, IObjectWithFeatureActorData
    {
        #region Properties

        [SerializeField]
        private ArticyValueObjectInteractionTemplate mTemplate = new ArticyValueObjectInteractionTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public ObjectInteractionTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static ObjectInteractionTemplateConstraint mConstraints = new ObjectInteractionTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every ObjectInteraction, not one per instance.
        /// </summary>
        public static ObjectInteractionTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Reads through Template, so this throws if Template is null.
        /// </summary>
        public ActorDataFeature GetFeatureActorData()
        {
            return Template.ActorData;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            ObjectInteraction lClone = (ObjectInteraction)aClone;
            if (Template != null) lClone.Template = (ObjectInteractionTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
