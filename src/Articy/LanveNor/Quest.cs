/*
 * Keeps a quest entity's data in a serialized template wrapper rather than in fields of its own.
 * The Template property reads and writes through that wrapper, and the three feature getters
 * return parts of whatever template is current. Script access by name splits on a dot: dotted
 * names go to the template, plain names to the base entity. Cloning copies the template, when
 * there is one, into the clone before the base type copies the rest.
 */
using System;
namespace Articy.LanveNor
{
    using Articy.Unity.Interfaces;
    using Articy.Unity;
    using UnityEngine;
    
    
    public class Quest : Entity, IEntity, IPropertyProvider, LanveNor.IObjectWithFeatureQuestObjectSingleData, LanveNor.IObjectWithFeatureQuestBaseData, LanveNor.IObjectWithFeatureVariableBinding
    {
        
        [SerializeField()]
        private ArticyValueQuestTemplate mTemplate = new ArticyValueQuestTemplate(); // Stores the non-overridden data
        
        public LanveNor.Templates.QuestTemplate Template // This property returns the overridden data objects (use this in your code!)
        {
            get
            {
                return this.mTemplate.GetValue();
            }
            set
            {
                this.mTemplate.SetValue(value);
            }
        }
        
        /// <summary>
        /// Built once when the type initializes and shared by every Quest; Constraints returns this
        /// same instance on each call.
        /// </summary>
        private static LanveNor.Templates.QuestTemplateConstraint mConstraints = new LanveNor.Templates.QuestTemplateConstraint();
        
        public static LanveNor.Templates.QuestTemplateConstraint Constraints
        {
            get
            {
                return Quest.mConstraints;
            }
        }
        
        public LanveNor.Features.QuestObjectSingleDataFeature GetFeatureQuestObjectSingleData()
        {
            return this.Template.QuestObjectSingleData;
        }
        
        public LanveNor.Features.QuestBaseDataFeature GetFeatureQuestBaseData()
        {
            return this.Template.QuestBaseData;
        }
        
        public LanveNor.Features.VariableBindingFeature GetFeatureVariableBinding()
        {
            return this.Template.VariableBinding;
        }
        
        protected override void CloneProperties(System.Object aClone, ArticyObject aFirstClassParent)
        {
            // Clone the template into the clone, then let the base type copy its own properties:
            LanveNor.Quest lCast = ((LanveNor.Quest)(aClone));
            // When this object has no template, the clone's Template is left as it was and only
            // the base properties are copied.
            if ((this.Template != null))
            {
                lCast.Template = ((LanveNor.Templates.QuestTemplate)(this.Template.CloneObject(lCast, aFirstClassParent)));
            }
            base.CloneProperties(lCast, aFirstClassParent);
        }
        
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        
        public override void setProp(string aProperty, object aValue)
        {
            // A name like "Feature.Field" contains a dot and is handed whole to the template; any
            // name without a dot goes to the base entity. A null name throws
            // NullReferenceException at Contains.
            if (aProperty.Contains("."))
            {
                this.Template.setProp(aProperty, aValue);
                return;
            }
            base.setProp(aProperty, aValue);
        }
        
        public override ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty.Contains("."))
            {
                return this.Template.getProp(aProperty);
            }
            return base.getProp(aProperty);
        }
    }
}
