using System;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;

namespace Articy.LanveNor
{
    /// <summary>
    /// A dialogue that opens one block of a phone chat: its template's ChatFragmentProperties give
    /// the block number (ProgressivoChat) that ChatUIController compares with the chat variables.
    /// </summary>
    public class ChatFragment : Dialogue, IDialogue, IPropertyProvider, IObjectWithFeatureChatFragmentProperties
    {
        #region Properties

        [SerializeField]
        private ArticyValueChatFragmentTemplate mTemplate = new ArticyValueChatFragmentTemplate();

        /// <summary>
        /// The template holding this object's features.
        /// </summary>
        public ChatFragmentTemplate Template
        {
            get { return mTemplate.GetValue(); }
            set { mTemplate.SetValue(value); }
        }

        static ChatFragmentTemplateConstraint mConstraints = new ChatFragmentTemplateConstraint();
        /// <summary>
        /// A single constraint object shared by every ChatFragment.
        /// </summary>
        public static ChatFragmentTemplateConstraint Constraints
        {
            get { return mConstraints; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// The chat block number of this dialogue.
        /// </summary>
        public ChatFragmentPropertiesFeature GetFeatureChatFragmentProperties()
        {
            return Template.ChatFragmentProperties;
        }

        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            ChatFragment lClone = (ChatFragment)aClone;
            if (Template != null) lClone.Template = (ChatFragmentTemplate)Template.CloneObject(lClone, aFirstClassParent);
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
    /// Serializable wrapper of the ChatFragment template.
    /// </summary>
    [Serializable]
    public class ArticyValueChatFragmentTemplate : ArticyValue<ChatFragmentTemplate>
    {
    }
}
