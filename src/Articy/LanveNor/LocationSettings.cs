/*
 * Defines a location whose data lives in a template object: the feature accessors, cloning and
 * property access by name all go through that template. A property name containing a dot is handed
 * to the template whole, and any other name goes to the base Location.
 */
namespace Articy.LanveNor {
    using System;
    using System.Linq;
    using UnityEngine;
    using Articy.Unity;
    using Articy.Unity.Interfaces;
    using Articy.LanveNor.Features;
    using Articy.LanveNor.Templates;
    
    
    [ArticyTypeAttribute(Type=ArticyEntityType.Location, TechnicalName="LocationSettings")]
    [SerializableAttribute()]
    public class LocationSettings : Location, ILocation, IPropertyProvider, IObjectWithFeatureSoundfile, IObjectWithFeatureLocationSettings {
        
        /// <summary>
        /// Unlike the LocationImage setters, the Template setter stores the value through the
        /// wrapper without a change report.
        /// </summary>
        [SerializeField()]
        private ArticyValueLocationSettingsTemplate mTemplate = new ArticyValueLocationSettingsTemplate();
        
        public LocationSettingsTemplate Template {
            get {
                return this.mTemplate.GetValue();
            }
            set {
                this.mTemplate.SetValue(value);
            }
        }
        
        /// <summary>
        /// Static, so one constraint object is shared by every LocationSettings instance.
        /// </summary>
        static Articy.LanveNor.Templates.LocationSettingsTemplateConstraint mConstraints = new Articy.LanveNor.Templates.LocationSettingsTemplateConstraint();
        
        public static Articy.LanveNor.Templates.LocationSettingsTemplateConstraint Constraints {
            get {
                return mConstraints;
            }
        }
        
        /// <summary>
        /// Both feature getters read through Template, so a template has to be set before they are
        /// called.
        /// </summary>
        public SoundfileFeature GetFeatureSoundfile() {
            return this.Template.Soundfile;
        }
        
        public LocationSettingsFeature GetFeatureLocationSettings() {
            return this.Template.LocationSettings;
        }
        
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent) {
            LocationSettings aLocationSettings = ((LocationSettings)(aClone));
            // The template is cloned with the clone as its owner and assigned before the base
            // class copies its state.
            if ((this.Template != null)) {
                aLocationSettings.Template = ((LocationSettingsTemplate)(this.Template.CloneObject(aLocationSettings, aFirstClassParent)));
            }
            base.CloneProperties(aLocationSettings, aFirstClassParent);
        }
        
        public override bool IsLocalizedPropertyOverwritten(string aProperty) {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        
        public override void setProp(string aProperty, object aValue) {
            // for all submodels
            
            if (aProperty.Contains(".")) {
                this.Template.setProp(aProperty, aValue);
                return;
            }
            base.setProp(aProperty, aValue);
        }
        
        public override ScriptDataProxy getProp(string aProperty) {
            // for all submodels
            
            if (aProperty.Contains(".")) {
                return this.Template.getProp(aProperty);
            }
            return base.getProp(aProperty);
        }
    }
}
