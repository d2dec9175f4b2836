/*
 * Keeps an entity's data, a cutscene-name feature and a game-event feature, in a serialized
 * template wrapper. Template reads and writes through that wrapper, and the two feature getters
 * return parts of whatever template is current. Dotted property names are routed to the template
 * and plain names to the base entity, for both reading and writing. Cloning copies the template
 * into the clone, when there is one, before the base type copies its own properties.
 */
using System;
namespace Articy.LanveNor
{
    using Articy.Unity.Interfaces;
    using Articy.Unity;
    using UnityEngine;
    
    
    public class StartCutsceneGameEvent : Entity, IEntity, IPropertyProvider, LanveNor.IObjectWithFeatureCutsceneName, LanveNor.IObjectWithFeatureGameEvent
    {
        
        [SerializeField()]
        private ArticyValueStartCutsceneGameEventTemplate mTemplate = new ArticyValueStartCutsceneGameEventTemplate(); // Stores the non-overridden data
        
        public LanveNor.Templates.StartCutsceneGameEventTemplate Template // This property returns the overridden data objects (use this in your code!)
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
        /// One instance for the whole type, built when the type initializes and returned by
        /// Constraints on every call.
        /// </summary>
        private static LanveNor.Templates.StartCutsceneGameEventTemplateConstraint mConstraints = new LanveNor.Templates.StartCutsceneGameEventTemplateConstraint();
        
        public static LanveNor.Templates.StartCutsceneGameEventTemplateConstraint Constraints
        {
            get
            {
                return StartCutsceneGameEvent.mConstraints;
            }
        }
        
        public LanveNor.Features.CutsceneNameFeature GetFeatureCutsceneName()
        {
            return this.Template.CutsceneName;
        }
        
        public LanveNor.Features.GameEventFeature GetFeatureGameEvent()
        {
            return this.Template.GameEvent;
        }
        
        protected override void CloneProperties(System.Object aClone, ArticyObject aFirstClassParent)
        {
            // Clone the template into the clone, then let the base type copy its own properties:
            LanveNor.StartCutsceneGameEvent lCast = ((LanveNor.StartCutsceneGameEvent)(aClone));
            // Skipped when Template is null, which leaves the clone's own Template in place; the
            // base copy below runs either way.
            if ((this.Template != null))
            {
                lCast.Template = ((LanveNor.Templates.StartCutsceneGameEventTemplate)(this.Template.CloneObject(lCast, aFirstClassParent)));
            }
            base.CloneProperties(lCast, aFirstClassParent);
        }
        
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        
        public override void setProp(string aProperty, object aValue)
        {
            if (aProperty.Contains("."))
            {
                this.Template.setProp(aProperty, aValue);
                return;
            }
            base.setProp(aProperty, aValue);
        }
        
        public override ScriptDataProxy getProp(string aProperty)
        {
            // Reads follow setProp: "Feature.Field" returns the template's proxy, and a name
            // without a dot returns the base entity's. A null name throws NullReferenceException
            // at Contains.
            if (aProperty.Contains("."))
            {
                return this.Template.getProp(aProperty);
            }
            return base.getProp(aProperty);
        }
    }
}
