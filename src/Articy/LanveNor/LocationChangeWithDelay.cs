/*
 * LocationChangeWithDelay is a DialogueFragment whose extra data lives in a template object.
 * Property names that contain a dot are routed to that template in setProp and getProp, and all
 * other names go to DialogueFragment. The LocationChangeWithDelay feature is read from the current
 * template. Cloning deep-copies the template before the base class copies its own state, and the
 * Constraints object is one static instance shared by every fragment of this type.
 */
using System;
using System.Linq;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using Articy.Unity.Utils;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;

namespace Articy.LanveNor
{
    public class LocationChangeWithDelay : DialogueFragment, IDialogueFragment, IPropertyProvider, IObjectWithFeatureLocationChangeWithDelay
    {
        /// <summary>
        /// The template wrapper is created at construction, and the template is read and replaced
        /// only through GetValue and SetValue.
        /// </summary>
        [SerializeField] private ArticyValueLocationChangeWithDelayTemplate mTemplate =
            new ArticyValueLocationChangeWithDelayTemplate();
            
        public Articy.LanveNor.Templates.LocationChangeWithDelayTemplate Template
        {
               get { return mTemplate.GetValue(); }
               // Unlike the properties in the other classes, this setter sends no ReportChanged
               // notification.
               set { mTemplate.SetValue(value); }
        }
            
            /// <summary>
            /// This static field is created once for the type, and the Constraints getter returns
            /// the same instance to every caller.
            /// </summary>
            private static  Articy.LanveNor.Templates.LocationChangeWithDelayTemplateConstraint mConstraints =
                new Articy.LanveNor.Templates.LocationChangeWithDelayTemplateConstraint();
            
            public static  Articy.LanveNor.Templates.LocationChangeWithDelayTemplateConstraint Constraints
            {
                get { 
                    return mConstraints;
                }
            }

        public Articy.LanveNor.Features.LocationChangeWithDelayFeature GetFeatureLocationChangeWithDelay()
        {
            // The feature is read from whatever template is current, so replacing Template changes
            // what this method returns.
            return Template.LocationChangeWithDelay;
        }
        
        #region functions
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var lClone = (LocationChangeWithDelay)aClone;
            // The template is cloned with the new fragment as its parent, so the two fragments do
            // not share template data. If Template is null, the clone keeps its own default
            // wrapper.
            if (Template != null)
            {
                lClone.Template = (Articy.LanveNor.Templates.LocationChangeWithDelayTemplate)this.Template.CloneObject(lClone, aFirstClassParent);
            }
            
            base.CloneProperties(lClone, aFirstClassParent);
        }

        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }

        public override void setProp(string aProperty, object aValue)
        {
            // Any name containing a dot, such as "Feature.Property", is passed unchanged to
            // Template.setProp, and a name without a dot goes to DialogueFragment.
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
                // getProp uses the same dot rule as setProp, so a dotted name is answered by the
                // template and never by the base class.
                return this.Template.getProp(aProperty);
            }
            
            return base.getProp(aProperty);
        }
        #endregion
    }
}
