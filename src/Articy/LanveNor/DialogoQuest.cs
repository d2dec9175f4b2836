using System;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;

namespace Articy.LanveNor
{
    /// <summary>
    /// A dialogue fragment that announces a quest step (speaker "QuestUI"): its template's
    /// QuestDialogProperties give the quest state and whether the flow goes on at once.
    /// </summary>
    public class DialogoQuest : DialogueFragment, IDialogueFragment, IPropertyProvider, IObjectWithFeatureQuestDialogProperties
    {
        #region Properties

        [SerializeField]
        private ArticyValueDialogoQuestTemplate mTemplate = new ArticyValueDialogoQuestTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public DialogoQuestTemplate Template
        {
            get { return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static DialogoQuestTemplateConstraint mConstraints = new DialogoQuestTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every DialogoQuest.
        /// </summary>
        public static DialogoQuestTemplateConstraint Constraints
        {
            get { return mConstraints; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// The quest state and forward flag of this fragment.
        /// </summary>
        public QuestDialogPropertiesFeature GetFeatureQuestDialogProperties()
        {
            return Template.QuestDialogProperties;
        }

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            DialogoQuest lClone = (DialogoQuest)aClone;
            if (Template != null) lClone.Template = (DialogoQuestTemplate)Template.CloneObject(lClone, aFirstClassParent);
            base.CloneProperties(lClone, aFirstClassParent);
        }

        /// <summary>
        /// A name with a dot, such as "Feature.Prop", goes to the template; other names go to the
        /// base class.
        /// </summary>
        public override void setProp(string aProperty, object aValue)
        {
            if (aProperty.Contains(".")) Template.setProp(aProperty, aValue); else base.setProp(aProperty, aValue);
        }

        /// <summary>
        /// Reads by the same rule as setProp.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty)
        {
            if (aProperty.Contains(".")) return Template.getProp(aProperty); else return base.getProp(aProperty);
        }

        #endregion
    }

    /// <summary>
    /// Serializable wrapper of the DialogoQuest template.
    /// </summary>
    [Serializable]
    public class ArticyValueDialogoQuestTemplate : ArticyValue<DialogoQuestTemplate>
    {
    }
}
