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
    /// An entity for a non-player character, whose properties come from its template.
    /// </summary>
    public class NPC : Entity, IEntity, IPropertyProvider, IObjectWithFeatureNPC_Properties
    {
        #region Properties

        [SerializeField]
        private ArticyValueNPCTemplate mTemplate = new ArticyValueNPCTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public NPCTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static NPCTemplateConstraint mConstraints = new NPCTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every NPC, not one per instance.
        /// </summary>
        public static NPCTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Reads through Template, so this throws if Template is null.
        /// </summary>
        public NPC_PropertiesFeature GetFeatureNPC_Properties()
        {
            return Template.NPC_Properties;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            NPC lClone = (NPC)aClone;
            if (Template != null) lClone.Template = (NPCTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
