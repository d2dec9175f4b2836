/*
 * Two object classes keep their data in a per-class template held in a serialized wrapper field,
 * and each feature getter returns a sub-object read off the current Template. Those getters throw
 * a NullReferenceException if Template is null, while cloning checks for null first. Property
 * access by name is routed on one rule: a name with a dot goes to the template, any other name
 * goes to the base class. Each class has one static constraint object that all its instances
 * share.
 */
using System;
using System.Linq;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using Articy.LanveNor.Features;
using Articy.LanveNor.GlobalVariables;

namespace Articy.LanveNor
{
	public class Char_andrea : Entity, IEntity, IPropertyProvider
		, IObjectWithFeatureActorData
		, IObjectWithFeatureDefaultBasicCharacterFeature
		, IObjectWithFeaturePersonalita
		, IObjectWithFeaturePlayer_Properties
	{

		#region Template
		/// <summary>
		/// Private but marked SerializeField, so Unity stores the template wrapper with the object;
		/// the Template property reads and writes only through this wrapper.
		/// </summary>
		[UnityEngine.SerializeField]
		private ArticyValueChar_andreaTemplate mTemplate = new ArticyValueChar_andreaTemplate();

		public Articy.LanveNor.Templates.Char_andreaTemplate Template
		{
			get { return mTemplate.GetValue(); }
			set { mTemplate.SetValue(value); }
		}
		#endregion

		#region Constraints
		/// <summary>
		/// Created once when the class loads and handed out unchanged, so every Char_andrea sees
		/// the same instance.
		/// </summary>
		private static Articy.LanveNor.Templates.Char_andreaTemplateConstraint mConstraints = new Articy.LanveNor.Templates.Char_andreaTemplateConstraint();

		public static Articy.LanveNor.Templates.Char_andreaTemplateConstraint Constraints
		{
			get { return mConstraints; }
		}
		#endregion

		#region Methods
		public Articy.LanveNor.Features.ActorDataFeature GetFeatureActorData()
			{ return Template.ActorData; }

		public Articy.LanveNor.Features.DefaultBasicCharacterFeatureFeature GetFeatureDefaultBasicCharacterFeature()
			{ return Template.DefaultBasicCharacterFeature; }

		public Articy.LanveNor.Features.PersonalitaFeature GetFeaturePersonalita()
			{ return Template.Personalita; }

		public Articy.LanveNor.Features.Player_PropertiesFeature GetFeaturePlayer_Properties()
			{ return Template.Player_Properties; }

		/// <summary>
		/// The template is cloned with the new object passed in as owner, so the copy belongs to
		/// the clone rather than this source; with a null Template nothing is assigned to the
		/// clone's template, and the base copy still runs afterwards.
		/// </summary>
		protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
		{
			var tObject = (Char_andrea) aClone;

			if (Template != null)
			{
				tObject.Template = (Articy.LanveNor.Templates.Char_andreaTemplate) Template.CloneObject(tObject, aFirstClassParent);
			}

			base.CloneProperties(tObject, aFirstClassParent);
		}

		/// <summary>
		/// Adds nothing of its own and only defers to the base answer.
		/// </summary>
		public override bool IsLocalizedPropertyOverwritten(string aProperty)
		{
			return base.IsLocalizedPropertyOverwritten(aProperty);
		}

		/// <summary>
		/// A name such as "Feature.Prop" contains a dot and is handed to Template.setProp, while a
		/// bare "Prop" goes to the base; a null name throws on Contains.
		/// </summary>
		public override void setProp(string aProperty, object aValue)
		{
			if(aProperty.Contains("."))
				Template.setProp(aProperty, aValue);
			else
				base.setProp(aProperty, aValue);
		}

		/// <summary>
		/// Uses the same dot test as setProp, so a name is read from the same store it is written
		/// to.
		/// </summary>
		public override ScriptDataProxy getProp(string aProperty)
		{
			if(aProperty.Contains("."))
				return Template.getProp(aProperty);

			return base.getProp(aProperty);
		}
		#endregion
	} // class Char_andrea

	
	/// <summary>
	/// Follows the same pattern as Char_andrea, but on a flow fragment, with a variable-binding
	/// feature and a conversation-properties feature.
	/// </summary>
	public class ChatConversation : FlowFragment, IFlowFragment, IPropertyProvider
		, IObjectWithFeatureVariableBinding
		, IObjectWithFeatureChatConversationProperties
	{

		#region Template
		[UnityEngine.SerializeField]
		private ArticyValueChatConversationTemplate mTemplate = new ArticyValueChatConversationTemplate();

		public Articy.LanveNor.Templates.ChatConversationTemplate Template
		{
			get { return mTemplate.GetValue(); }
			set { mTemplate.SetValue(value); }
		}
		#endregion

		#region Constraints
		private static Articy.LanveNor.Templates.ChatConversationTemplateConstraint mConstraints = new Articy.LanveNor.Templates.ChatConversationTemplateConstraint();

		public static Articy.LanveNor.Templates.ChatConversationTemplateConstraint Constraints
		{
			get { return mConstraints; }
		}
		#endregion

		#region Methods
		public Articy.LanveNor.Features.VariableBindingFeature GetFeatureVariableBinding()
			{ return Template.VariableBinding; }

		public Articy.LanveNor.Features.ChatConversationPropertiesFeature GetFeatureChatConversationProperties()
			{ return Template.ChatConversationProperties; }

		/// <summary>
		/// Clones the template first, bound to the new conversation, then lets the base class copy
		/// its own properties.
		/// </summary>
		protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent)
		{
			var tObject = (ChatConversation) aClone;

			if (Template != null)
			{
				tObject.Template = (Articy.LanveNor.Templates.ChatConversationTemplate) Template.CloneObject(tObject, aFirstClassParent);
			}

			base.CloneProperties(tObject, aFirstClassParent);
		}

		public override bool IsLocalizedPropertyOverwritten(string aProperty)
		{
			return base.IsLocalizedPropertyOverwritten(aProperty);
		}

		/// <summary>
		/// Any dotted name goes to the template and any other name goes to the base, exactly as in
		/// Char_andrea.
		/// </summary>
		public override void setProp(string aProperty, object aValue)
		{
			if(aProperty.Contains("."))
				Template.setProp(aProperty, aValue);
			else
				base.setProp(aProperty, aValue);
		}

		public override ScriptDataProxy getProp(string aProperty)
		{
			if(aProperty.Contains("."))
				return Template.getProp(aProperty);

			return base.getProp(aProperty);
		}
		#endregion
	} // class ChatConversation

} // namespace Articy.LanveNor
