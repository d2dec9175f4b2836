/*
 * Defines a dialogue fragment type whose extra data lives in a template object kept in a
 * serialized wrapper. The two feature getters return parts of that template. Property access by
 * name splits on the dot: names containing a dot go to the template, and the rest go to the base
 * fragment. Cloning copies the template for the clone before the base class copies its own state.
 */
namespace Articy.LanveNor
{

    public class DialogoNormaleFragment : DialogueFragment, Articy.Unity.Interfaces.IDialogueFragment, Articy.Unity.Interfaces.IPropertyProvider, IObjectWithFeatureGameEventList, IObjectWithFeatureDialogueNormalProperties
    {

        [UnityEngine.SerializeField]
        Articy.LanveNor.ArticyValueDialogoNormaleFragmentTemplate mTemplate = new Articy.LanveNor.ArticyValueDialogoNormaleFragmentTemplate();

        /// <summary>
        /// Unlike the Condition setters, this setter sends no change notification.
        /// </summary>
        public Articy.LanveNor.Templates.DialogoNormaleFragmentTemplate Template {
            get { return this.mTemplate.GetValue(); }
            set { this.mTemplate.SetValue(value); }
        }

        /// <summary>
        /// The new keyword hides the base class's static Constraints. The single object in
        /// mConstraints is shared by all fragments of this type.
        /// </summary>
        new public static Articy.LanveNor.Templates.DialogoNormaleFragmentTemplateConstraint Constraints {
            get { return mConstraints; }
        }

        public Articy.LanveNor.Features.GameEventListFeature GetFeatureGameEventList()
        {
            return Template.GameEventList;
        }

        public Articy.LanveNor.Features.DialogueNormalPropertiesFeature GetFeatureDialogueNormalProperties()
        {
            return Template.DialogueNormalProperties;
        }

        static Articy.LanveNor.Templates.DialogoNormaleFragmentTemplateConstraint mConstraints = new Articy.LanveNor.Templates.DialogoNormaleFragmentTemplateConstraint();

        protected override void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent)
        {
            var lCloned = (DialogoNormaleFragment)aClone;
            // With a null template, the clone's Template is never assigned.
            if (this.Template != null) {
                lCloned.Template = (Articy.LanveNor.Templates.DialogoNormaleFragmentTemplate)this.Template.CloneObject(lCloned, aFirstClassParent);
            }

            base.CloneProperties(lCloned, aFirstClassParent);
        }
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        public override void setProp(string aProperty, object aValue)
        {
            // A name with a dot anywhere, such as "A.B", is handed whole to the template, which
            // receives the full dotted name. Names without a dot go to the base class.
            if (aProperty.Contains("."))
            {
                this.Template.setProp(aProperty, aValue);
                return;
            }
            base.setProp(aProperty, aValue);
        }
        public override Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            // This follows the same dot rule as setProp, so reads and writes of a given name reach
            // the same object.
            if (aProperty.Contains("."))
            {
                return this.Template.getProp(aProperty);
            }
            return base.getProp(aProperty);
        }

    }
}
