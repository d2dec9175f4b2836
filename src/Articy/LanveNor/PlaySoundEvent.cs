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
    /// A flow fragment that plays a sound file; the flow goes on past it.
    /// </summary>
    public class PlaySoundEvent : FlowFragment, IFlowFragment, IPropertyProvider, IObjectWithFeatureSoundfile
    {
        #region Properties

        [SerializeField]
        private ArticyValuePlaySoundEventTemplate mTemplate = new ArticyValuePlaySoundEventTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public PlaySoundEventTemplate Template 
        {
            get	{ return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static PlaySoundEventTemplateConstraint mConstraints = new PlaySoundEventTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every PlaySoundEvent, not one per instance.
        /// </summary>
        public static PlaySoundEventTemplateConstraint Constraints 
        {
            get	{ return mConstraints; }
        }

        #endregion
        #region LINQ-to-Objects Feature Extensions

        /// <summary>
        /// Reads through Template, so this throws if Template is null.
        /// </summary>
        public SoundfileFeature GetFeatureSoundfile()
        {
            return Template.Soundfile;
        }

        #endregion
        #region Methods

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            PlaySoundEvent lClone = (PlaySoundEvent)aClone;
            if (Template != null) lClone.Template = (PlaySoundEventTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
