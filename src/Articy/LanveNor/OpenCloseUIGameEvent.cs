/*
 * Describes an entity that keeps all of its data in a template object held inside a serialized
 * value wrapper. The two feature getters, cloning, and dotted script-property access all pass
 * through that template. A single static constraints object is shared by every instance. Cloning
 * copies the template first and then hands off to the base class for entity-level data.
 */
using Articy.Unity;

namespace Articy.LanveNor
{
        #region Class OpenCloseUIGameEvent
    
        public class OpenCloseUIGameEvent : Entity 
            , IObjectWithFeatureOpenCloseUI
            , IObjectWithFeatureGameEvent
        {
            /// <summary>
            /// Get or set the property encapsulating the Template object.
            /// </summary>
            
            public Articy.LanveNor.Templates.OpenCloseUIGameEventTemplate Template
            {
                get
                {
                    // Reads go through the mTemplate wrapper rather than a plain field, so they
                    // return whatever the wrapper currently holds.
                    return this.mTemplate.GetValue();
                }
                set
                {
                    this.mTemplate.SetValue(value);
                }
            }
            
            /// <summary>
            /// Provide the result of all template constraints for this type.
            /// If a template has no constraints,
            /// this will be indentical to the corresponding struct TemplateName,
            /// except all values are wrapped in a FlagResult encapsulating the actual value
            /// and a issue status.
            /// </summary>
            public static Articy.LanveNor.Templates.OpenCloseUIGameEventTemplateConstraint Constraints
            {
                get
                {
                    // Returns a static instance that is created once per type, so every
                    // OpenCloseUIGameEvent sees the same constraints object.
                    return OpenCloseUIGameEvent.mConstraints;
                }
            }
            
            public Articy.LanveNor.Features.OpenCloseUIFeature GetFeatureOpenCloseUI()
            {
                // Both feature getters dereference Template directly, so Template must be set
                // before they are called.
                return this.Template.OpenCloseUI;
            }
            
            public Articy.LanveNor.Features.GameEventFeature GetFeatureGameEvent()
            {
                return this.Template.GameEvent;
            }
            
            protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
            {
                OpenCloseUIGameEvent _obj = ((OpenCloseUIGameEvent)(aClone));
                // When Template is null, no template copy is made and the clone's Template is left
                // as it is.
                if ((this.Template != null))
                {
                    // The template is cloned with the new clone as its parent, so the copy belongs
                    // to _obj and is not shared with the source.
                    _obj.Template = ((Articy.LanveNor.Templates.OpenCloseUIGameEventTemplate)(this.Template.CloneObject(_obj, aFirstClassParent)));
                }
                // The base call runs after the template copy, so base-class properties are copied
                // in addition to the template.
                base.CloneProperties(_obj, aFirstClassParent);
            }
            
            public override bool IsLocalizedPropertyOverwritten(string aProperty)
            {
                return base.IsLocalizedPropertyOverwritten(aProperty);
            }
            
            public override void setProp(string aProperty, object aValue)
            {
                // A dotted name such as "GameEvent.X" addresses a feature property inside the
                // template and goes there. An undotted name is handled by the base entity.
                if (aProperty.Contains("."))
                {
                    this.Template.setProp(aProperty, aValue);
                    return;
                }
                base.setProp(aProperty, aValue);
            }
            
            public override Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
            {
                // Reads use the same split as setProp: dotted names resolve in the template, and
                // the rest resolve in the base.
                if (aProperty.Contains("."))
                {
                    return this.Template.getProp(aProperty);
                }
                return base.getProp(aProperty);
            }
            
            #region Private Fields
            /// <summary>
            /// Serialized so Unity saves the template with the entity. It is initialized inline, so
            /// the wrapper itself always exists.
            /// </summary>
            [UnityEngine.SerializeField()]
            private ArticyValueOpenCloseUIGameEventTemplate mTemplate = new ArticyValueOpenCloseUIGameEventTemplate();
            
            private static Articy.LanveNor.Templates.OpenCloseUIGameEventTemplateConstraint mConstraints = new Articy.LanveNor.Templates.OpenCloseUIGameEventTemplateConstraint();
            #endregion
        }
        #endregion
}
