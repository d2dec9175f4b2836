/*
 * Actor entity whose template lives in a serialized ArticyValue wrapper and is read and written
 * through the Template property. Script property access is split by name. Any name containing a
 * dot goes to the template's getProp or setProp, and every other name goes to the base entity.
 * Cloning copies the template onto the clone, parented to the clone, before the base class copies
 * the rest. Constraints is one static instance shared by all actors.
 */
using System;
using Articy.LanveNor.Features;
using Articy.LanveNor.Templates;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.LanveNor
{
    public class Actor : Entity, IEntity, IPropertyProvider, IObjectWithFeatureActorData
    {

        [SerializeField]
        private ArticyValueActorTemplate mTemplate = new ArticyValueActorTemplate() { };


        public ActorTemplate Template{ get{ return mTemplate.GetValue(); } set{ mTemplate.SetValue(value); } }
        

        private static ActorTemplateConstraint mConstraints = new ActorTemplateConstraint();
        
        public static ActorTemplateConstraint Constraints
        {
            get
            {
                return mConstraints;
            }
        }
        
        public ActorDataFeature GetFeatureActorData()
        {
            return Template.ActorData;
        }

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            Actor lTypedClone = (Actor) aClone;
            // A null template is left unset on the clone instead of being cloned.
            if(Template != null)
            {
                lTypedClone.Template = (ActorTemplate) Template.CloneObject(lTypedClone, aFirstClassParent);
            }
            base.CloneProperties(lTypedClone, aFirstClassParent);
        }


        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }


        public override void setProp(string aProperty, object aValue)
        {

            // Dotted names are resolved by the template, so Template must be non-null whenever
            // such a name is set or read.
            if(aProperty.Contains("."))
            {
                
                Template.setProp(aProperty, aValue);

            }
            else
            {
                
                base.setProp(aProperty, aValue);
                
            }
        }
        	
        
        public override ScriptDataProxy getProp(string aProperty)
        {
            if(aProperty.Contains("."))
            {
                
                return Template.getProp(aProperty);

            }
            else
            {
                
                return base.getProp(aProperty);
                
            }
        }
    }
}
