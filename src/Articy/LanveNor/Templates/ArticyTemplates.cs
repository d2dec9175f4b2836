/*
 * Defines eight serializable flow-object templates, each holding one or two feature objects, plus
 * a matching constraint class for each template. Every feature sits in its own wrapper field, and
 * the public property reads and writes it through the wrapper's GetValue and SetValue. Setting
 * OwnerId or OwnerInstanceId stores the value on the template and then copies it into each
 * feature, so the features must already read as non-null when those setters run. CloneObject
 * builds an empty template, and CloneProperties clones each non-null feature against it, then
 * copies OwnerId last. setProp and getProp take a dotted path: the text before the first dot picks
 * the feature, and the rest goes to that feature unchanged.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;

//Template Models


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Carries two features, variable binding and chat conversation properties, each kept in its
	/// own serializable wrapper field so that Unity stores the feature data with the template.
	/// </summary>
	[global::System.Serializable]
	public class ChatConversationTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		/// <summary>
		/// The wrapper is created with the template, so this field is non-null on a freshly
		/// constructed instance; the feature inside it is reached only through GetValue and
		/// SetValue.
		/// </summary>
		[UnityEngine.SerializeField]
		private ArticyValueVariableBindingFeature mVariableBinding = new ArticyValueVariableBindingFeature();
		/// <summary>
		/// Reads and writes pass straight to the wrapper; the template keeps no second reference to
		/// the feature.
		/// </summary>
		public Articy.LanveNor.Features.VariableBindingFeature VariableBinding
		{ 
			get
			{
				return mVariableBinding.GetValue();
			}
			set
			{
				mVariableBinding.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ArticyValueChatConversationPropertiesFeature mChatConversationProperties = new ArticyValueChatConversationPropertiesFeature();
		public Articy.LanveNor.Features.ChatConversationPropertiesFeature ChatConversationProperties
		{ 
			get
			{
				return mChatConversationProperties.GetValue();
			}
			set
			{
				mChatConversationProperties.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		/// <summary>
		/// The setter stores the id locally first and then copies it into both features, so they
		/// report the same owner as the template. Both feature getters must return non-null here,
		/// or the assignment throws NullReferenceException after the local field has already
		/// changed.
		/// </summary>
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			set
			{
				mOwnerId = value;
				VariableBinding.OwnerId = value;
				ChatConversationProperties.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		/// <summary>
		/// Works like OwnerId: the instance id is stored here and then pushed to both features,
		/// with the same non-null requirement.
		/// </summary>
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				VariableBinding.OwnerInstanceId = value;
				ChatConversationProperties.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// Fills a freshly built clone. aClone must be a ChatConversationTemplate or the cast
		/// throws InvalidCastException. Each feature's CloneObject gets the clone as its parent and
		/// the same first-class parent, and its result replaces the clone's default feature.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((ChatConversationTemplate)aClone);
			// A feature that reads as null is skipped, and the clone's wrapper stays as it was
			// constructed. The two features are handled independently, so one being null does not
			// stop the other from being cloned.
			if(VariableBinding != null)
			{
				obj.VariableBinding = ((Articy.LanveNor.Features.VariableBindingFeature)VariableBinding.CloneObject(obj, aFirstClassParent));
				
			}
			if(ChatConversationProperties != null)
			{
				obj.ChatConversationProperties = ((Articy.LanveNor.Features.ChatConversationPropertiesFeature)ChatConversationProperties.CloneObject(obj, aFirstClassParent));
				
			}
			// Owner id is assigned after the features are replaced. The setter pushes the id into
			// whatever features the clone holds at that moment, so doing it first would stamp only
			// the defaults that are about to be replaced.
			obj.OwnerId = OwnerId;
			
		}
		/// <summary>
		/// Implements the cloning contract: it creates an empty template and lets CloneProperties
		/// copy the features and owner id into it. The new template, not aParent, is the parent
		/// passed on to each feature's clone.
		/// </summary>
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new ChatConversationTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		/// <summary>
		/// No property of this template counts as locally overridden, so any name yields false.
		/// Because the method is virtual, a subclass can change this.
		/// </summary>
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// Routes a dotted path to one feature. For "VariableBinding.Foo.Bar", idx is 15,
		/// nextObject is "VariableBinding", and "Foo.Bar" goes to that feature's setProp. A null
		/// aProperty throws NullReferenceException at IndexOf.
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			// A path with no dot, such as a bare "VariableBinding", matches nothing and the call
			// has no effect. The prefix comparison is exact and case-sensitive, so any other first
			// segment is ignored as well.
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				// The two checks are separate ifs, but the names differ, so at most one branch
				// runs.
				if (nextObject == "VariableBinding")
				{
					VariableBinding.setProp(folgendeEigenschaft, aValue);
				}
				if (nextObject == "ChatConversationProperties")
				{
					ChatConversationProperties.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// Splits the path the same way setProp does and returns the chosen feature's answer for
		/// the rest of the path.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "VariableBinding")
				{
					return VariableBinding.getProp(folgendeEigenschaft);
				}
				if (nextObject == "ChatConversationProperties")
				{
					return ChatConversationProperties.getProp(folgendeEigenschaft);
				}
			}
			// Null means the path was not resolved: either it had no dot, or its first segment
			// named neither feature.
			return null;
		}
	}
	/// <summary>
	/// Pairs each feature of the template with a constraint object of the matching type. The
	/// constraints are created with the class, and the properties have only getters, so callers
	/// cannot swap in a different constraint object.
	/// </summary>
	public class ChatConversationTemplateConstraint
	{
		private Articy.LanveNor.Features.VariableBindingFeatureConstraint mVariableBinding = new Articy.LanveNor.Features.VariableBindingFeatureConstraint();
		public Articy.LanveNor.Features.VariableBindingFeatureConstraint VariableBinding
		{ 
			get
			{
				return mVariableBinding;
			}
		}
		private Articy.LanveNor.Features.ChatConversationPropertiesFeatureConstraint mChatConversationProperties = new Articy.LanveNor.Features.ChatConversationPropertiesFeatureConstraint();
		public Articy.LanveNor.Features.ChatConversationPropertiesFeatureConstraint ChatConversationProperties
		{ 
			get
			{
				return mChatConversationProperties;
			}
		}
	}
}


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Same layout as the conversation template, but with a single feature, chat fragment
	/// properties, so owner ids, cloning and path routing each deal with just that one.
	/// </summary>
	[global::System.Serializable]
	public class ChatFragmentTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		[UnityEngine.SerializeField]
		private ArticyValueChatFragmentPropertiesFeature mChatFragmentProperties = new ArticyValueChatFragmentPropertiesFeature();
		public Articy.LanveNor.Features.ChatFragmentPropertiesFeature ChatFragmentProperties
		{ 
			get
			{
				return mChatFragmentProperties.GetValue();
			}
			set
			{
				mChatFragmentProperties.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			set
			{
				// The owner id is kept here and forwarded to the one feature, which must read as
				// non-null.
				mOwnerId = value;
				ChatFragmentProperties.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				ChatFragmentProperties.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// Casts the target, replaces its feature with a clone made against it, and then sets the
		/// owner id so that the id lands on the cloned feature.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((ChatFragmentTemplate)aClone);
			if(ChatFragmentProperties != null)
			{
				obj.ChatFragmentProperties = ((Articy.LanveNor.Features.ChatFragmentPropertiesFeature)ChatFragmentProperties.CloneObject(obj, aFirstClassParent));
				
			}
			obj.OwnerId = OwnerId;
			
		}
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new ChatFragmentTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// Only paths that begin "ChatFragmentProperties." reach the feature; for
		/// "ChatFragmentProperties.X" the remainder passed down is "X".
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "ChatFragmentProperties")
				{
					ChatFragmentProperties.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// Returns null unless the first segment is exactly ChatFragmentProperties and a dot
		/// follows it.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "ChatFragmentProperties")
				{
					return ChatFragmentProperties.getProp(folgendeEigenschaft);
				}
			}
			return null;
		}
	}
	/// <summary>
	/// Holds the one constraint object for the fragment feature, created eagerly and exposed
	/// read-only.
	/// </summary>
	public class ChatFragmentTemplateConstraint
	{
		private Articy.LanveNor.Features.ChatFragmentPropertiesFeatureConstraint mChatFragmentProperties = new Articy.LanveNor.Features.ChatFragmentPropertiesFeatureConstraint();
		public Articy.LanveNor.Features.ChatFragmentPropertiesFeatureConstraint ChatFragmentProperties
		{ 
			get
			{
				return mChatFragmentProperties;
			}
		}
	}
}


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Single-feature template whose only feature is the zone condition. It follows the same
	/// wrapper, owner and routing rules as the templates above.
	/// </summary>
	[global::System.Serializable]
	public class Conditional_ZoneTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		[UnityEngine.SerializeField]
		private ArticyValueZoneConditionFeature mZoneCondition = new ArticyValueZoneConditionFeature();
		public Articy.LanveNor.Features.ZoneConditionFeature ZoneCondition
		{ 
			get
			{
				return mZoneCondition.GetValue();
			}
			set
			{
				mZoneCondition.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			// The id is written locally before it is forwarded, so if the forwarded write throws
			// on a null feature, this template already holds the new value.
			set
			{
				mOwnerId = value;
				ZoneCondition.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				ZoneCondition.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// A zone condition that reads as null is not cloned. OwnerId is copied afterwards, so it
		/// reaches the cloned condition.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((Conditional_ZoneTemplate)aClone);
			if(ZoneCondition != null)
			{
				obj.ZoneCondition = ((Articy.LanveNor.Features.ZoneConditionFeature)ZoneCondition.CloneObject(obj, aFirstClassParent));
				
			}
			obj.OwnerId = OwnerId;
			
		}
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new Conditional_ZoneTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// For "ZoneCondition.A.B" the prefix is "ZoneCondition" and the remainder is "A.B".
		/// "ZoneConditionX.A" matches nothing, because the whole prefix is compared.
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "ZoneCondition")
				{
					ZoneCondition.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// An empty path has no dot and returns null; the result is non-null only for a path routed
		/// to the zone condition.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "ZoneCondition")
				{
					return ZoneCondition.getProp(folgendeEigenschaft);
				}
			}
			return null;
		}
	}
	/// <summary>
	/// Carries the constraint for the zone condition feature; the getter always returns the same
	/// instance.
	/// </summary>
	public class Conditional_ZoneTemplateConstraint
	{
		private Articy.LanveNor.Features.ZoneConditionFeatureConstraint mZoneCondition = new Articy.LanveNor.Features.ZoneConditionFeatureConstraint();
		public Articy.LanveNor.Features.ZoneConditionFeatureConstraint ZoneCondition
		{ 
			get
			{
				return mZoneCondition;
			}
		}
	}
}


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Two features, sound file and dialog choice. Owner ids go to both in that order, and cloning
	/// and path routing handle each one independently.
	/// </summary>
	[global::System.Serializable]
	public class DialogChoiceTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		[UnityEngine.SerializeField]
		private ArticyValueSoundfileFeature mSoundfile = new ArticyValueSoundfileFeature();
		public Articy.LanveNor.Features.SoundfileFeature Soundfile
		{ 
			get
			{
				return mSoundfile.GetValue();
			}
			set
			{
				mSoundfile.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ArticyValueDialogChoiceFeature mDialogChoice = new ArticyValueDialogChoiceFeature();
		public Articy.LanveNor.Features.DialogChoiceFeature DialogChoice
		{ 
			get
			{
				return mDialogChoice.GetValue();
			}
			set
			{
				mDialogChoice.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			// The sound file receives the id before the dialog choice. If the sound file feature
			// reads as null, the exception also skips the dialog choice update.
			set
			{
				mOwnerId = value;
				Soundfile.OwnerId = value;
				DialogChoice.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				Soundfile.OwnerInstanceId = value;
				DialogChoice.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// Features are cloned one at a time, so a null sound file does not stop the dialog choice
		/// from being cloned, and the reverse also holds.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((DialogChoiceTemplate)aClone);
			if(Soundfile != null)
			{
				obj.Soundfile = ((Articy.LanveNor.Features.SoundfileFeature)Soundfile.CloneObject(obj, aFirstClassParent));
				
			}
			if(DialogChoice != null)
			{
				obj.DialogChoice = ((Articy.LanveNor.Features.DialogChoiceFeature)DialogChoice.CloneObject(obj, aFirstClassParent));
				
			}
			obj.OwnerId = OwnerId;
			
		}
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new DialogChoiceTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// A path like "Soundfile.x" goes to the sound file feature and "DialogChoice.x" to the
		/// dialog choice feature; anything else is dropped without error.
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "Soundfile")
				{
					Soundfile.setProp(folgendeEigenschaft, aValue);
				}
				if (nextObject == "DialogChoice")
				{
					DialogChoice.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// Returns the first matching feature's result for the remainder, or null when neither
		/// prefix matches.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "Soundfile")
				{
					return Soundfile.getProp(folgendeEigenschaft);
				}
				if (nextObject == "DialogChoice")
				{
					return DialogChoice.getProp(folgendeEigenschaft);
				}
			}
			return null;
		}
	}
	/// <summary>
	/// One read-only constraint per feature, in the same order as the template's features.
	/// </summary>
	public class DialogChoiceTemplateConstraint
	{
		private Articy.LanveNor.Features.SoundfileFeatureConstraint mSoundfile = new Articy.LanveNor.Features.SoundfileFeatureConstraint();
		public Articy.LanveNor.Features.SoundfileFeatureConstraint Soundfile
		{ 
			get
			{
				return mSoundfile;
			}
		}
		private Articy.LanveNor.Features.DialogChoiceFeatureConstraint mDialogChoice = new Articy.LanveNor.Features.DialogChoiceFeatureConstraint();
		public Articy.LanveNor.Features.DialogChoiceFeatureConstraint DialogChoice
		{ 
			get
			{
				return mDialogChoice;
			}
		}
	}
}


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Single-feature template built around the Dialogo_Giornale_Properties feature, with the same
	/// owner, clone and routing behaviour as the others.
	/// </summary>
	[global::System.Serializable]
	public class DialogoGiornaleTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		[UnityEngine.SerializeField]
		private ArticyValueDialogo_Giornale_PropertiesFeature mDialogo_Giornale_Properties = new ArticyValueDialogo_Giornale_PropertiesFeature();
		public Articy.LanveNor.Features.Dialogo_Giornale_PropertiesFeature Dialogo_Giornale_Properties
		{ 
			get
			{
				return mDialogo_Giornale_Properties.GetValue();
			}
			set
			{
				mDialogo_Giornale_Properties.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			// Stores the id and forwards it to the one feature, which must read as non-null.
			set
			{
				mOwnerId = value;
				Dialogo_Giornale_Properties.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				Dialogo_Giornale_Properties.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// Clones the feature against the new template when it is non-null, then sets the owner id
		/// so the id reaches the cloned feature.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((DialogoGiornaleTemplate)aClone);
			if(Dialogo_Giornale_Properties != null)
			{
				obj.Dialogo_Giornale_Properties = ((Articy.LanveNor.Features.Dialogo_Giornale_PropertiesFeature)Dialogo_Giornale_Properties.CloneObject(obj, aFirstClassParent));
				
			}
			obj.OwnerId = OwnerId;
			
		}
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new DialogoGiornaleTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// Splitting uses only the first dot, so the underscores in the feature name do not matter;
		/// "Dialogo_Giornale_Properties.x" passes "x" down.
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "Dialogo_Giornale_Properties")
				{
					Dialogo_Giornale_Properties.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// Returns null for any path whose first segment is not Dialogo_Giornale_Properties.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "Dialogo_Giornale_Properties")
				{
					return Dialogo_Giornale_Properties.getProp(folgendeEigenschaft);
				}
			}
			return null;
		}
	}
	/// <summary>
	/// Exposes the single constraint matching the template's only feature.
	/// </summary>
	public class DialogoGiornaleTemplateConstraint
	{
		private Articy.LanveNor.Features.Dialogo_Giornale_PropertiesFeatureConstraint mDialogo_Giornale_Properties = new Articy.LanveNor.Features.Dialogo_Giornale_PropertiesFeatureConstraint();
		public Articy.LanveNor.Features.Dialogo_Giornale_PropertiesFeatureConstraint Dialogo_Giornale_Properties
		{ 
			get
			{
				return mDialogo_Giornale_Properties;
			}
		}
	}
}


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Two features, a game event list and the normal dialogue properties. Like the other
	/// two-feature templates, it updates, clones and routes each feature separately.
	/// </summary>
	[global::System.Serializable]
	public class DialogoNormaleFragmentTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		[UnityEngine.SerializeField]
		private ArticyValueGameEventListFeature mGameEventList = new ArticyValueGameEventListFeature();
		public Articy.LanveNor.Features.GameEventListFeature GameEventList
		{ 
			get
			{
				return mGameEventList.GetValue();
			}
			set
			{
				mGameEventList.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ArticyValueDialogueNormalPropertiesFeature mDialogueNormalProperties = new ArticyValueDialogueNormalPropertiesFeature();
		public Articy.LanveNor.Features.DialogueNormalPropertiesFeature DialogueNormalProperties
		{ 
			get
			{
				return mDialogueNormalProperties.GetValue();
			}
			set
			{
				mDialogueNormalProperties.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			// The game event list is updated first; both features must read as non-null for the
			// whole update to finish.
			set
			{
				mOwnerId = value;
				GameEventList.OwnerId = value;
				DialogueNormalProperties.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				GameEventList.OwnerInstanceId = value;
				DialogueNormalProperties.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// Each non-null feature is replaced with its own clone before OwnerId is copied, so the
		/// cloned features, not the defaults, receive the id.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((DialogoNormaleFragmentTemplate)aClone);
			if(GameEventList != null)
			{
				obj.GameEventList = ((Articy.LanveNor.Features.GameEventListFeature)GameEventList.CloneObject(obj, aFirstClassParent));
				
			}
			if(DialogueNormalProperties != null)
			{
				obj.DialogueNormalProperties = ((Articy.LanveNor.Features.DialogueNormalPropertiesFeature)DialogueNormalProperties.CloneObject(obj, aFirstClassParent));
				
			}
			obj.OwnerId = OwnerId;
			
		}
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new DialogoNormaleFragmentTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// "GameEventList.a.b" sends "a.b" to the event list, and "DialogueNormalProperties.a"
		/// sends "a" to the dialogue properties.
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "GameEventList")
				{
					GameEventList.setProp(folgendeEigenschaft, aValue);
				}
				if (nextObject == "DialogueNormalProperties")
				{
					DialogueNormalProperties.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// Tries the game event list first, then the dialogue properties, and falls through to null
		/// if neither name matches.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "GameEventList")
				{
					return GameEventList.getProp(folgendeEigenschaft);
				}
				if (nextObject == "DialogueNormalProperties")
				{
					return DialogueNormalProperties.getProp(folgendeEigenschaft);
				}
			}
			return null;
		}
	}
	/// <summary>
	/// Constraint pair for the game event list and the dialogue properties, each created with the
	/// class.
	/// </summary>
	public class DialogoNormaleFragmentTemplateConstraint
	{
		private Articy.LanveNor.Features.GameEventListFeatureConstraint mGameEventList = new Articy.LanveNor.Features.GameEventListFeatureConstraint();
		public Articy.LanveNor.Features.GameEventListFeatureConstraint GameEventList
		{ 
			get
			{
				return mGameEventList;
			}
		}
		private Articy.LanveNor.Features.DialogueNormalPropertiesFeatureConstraint mDialogueNormalProperties = new Articy.LanveNor.Features.DialogueNormalPropertiesFeatureConstraint();
		public Articy.LanveNor.Features.DialogueNormalPropertiesFeatureConstraint DialogueNormalProperties
		{ 
			get
			{
				return mDialogueNormalProperties;
			}
		}
	}
}


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Single-feature template holding quest dialogue properties, following the shared owner, clone
	/// and routing pattern.
	/// </summary>
	[global::System.Serializable]
	public class DialogoQuestTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		[UnityEngine.SerializeField]
		private ArticyValueQuestDialogPropertiesFeature mQuestDialogProperties = new ArticyValueQuestDialogPropertiesFeature();
		public Articy.LanveNor.Features.QuestDialogPropertiesFeature QuestDialogProperties
		{ 
			get
			{
				return mQuestDialogProperties.GetValue();
			}
			set
			{
				mQuestDialogProperties.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			// The owner id goes to the template and then to its one feature.
			set
			{
				mOwnerId = value;
				QuestDialogProperties.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				QuestDialogProperties.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// The quest feature is cloned only when it reads non-null, and the owner id is applied
		/// after the replacement.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((DialogoQuestTemplate)aClone);
			if(QuestDialogProperties != null)
			{
				obj.QuestDialogProperties = ((Articy.LanveNor.Features.QuestDialogPropertiesFeature)QuestDialogProperties.CloneObject(obj, aFirstClassParent));
				
			}
			obj.OwnerId = OwnerId;
			
		}
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new DialogoQuestTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// Any path not starting with "QuestDialogProperties." is ignored.
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "QuestDialogProperties")
				{
					QuestDialogProperties.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// Null is returned for unmatched or dotless paths.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "QuestDialogProperties")
				{
					return QuestDialogProperties.getProp(folgendeEigenschaft);
				}
			}
			return null;
		}
	}
	/// <summary>
	/// Read-only access to the quest feature's constraint.
	/// </summary>
	public class DialogoQuestTemplateConstraint
	{
		private Articy.LanveNor.Features.QuestDialogPropertiesFeatureConstraint mQuestDialogProperties = new Articy.LanveNor.Features.QuestDialogPropertiesFeatureConstraint();
		public Articy.LanveNor.Features.QuestDialogPropertiesFeatureConstraint QuestDialogProperties
		{ 
			get
			{
				return mQuestDialogProperties;
			}
		}
	}
}


namespace Articy.LanveNor.Templates
{
	/// <summary>
	/// Single-feature template for dialog zone properties, following the shared pattern.
	/// </summary>
	[global::System.Serializable]
	public class DialogZoneTemplate : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider
	{
		[UnityEngine.SerializeField]
		private ArticyValueDialogZonePropertiesFeature mDialogZoneProperties = new ArticyValueDialogZonePropertiesFeature();
		public Articy.LanveNor.Features.DialogZonePropertiesFeature DialogZoneProperties
		{ 
			get
			{
				return mDialogZoneProperties.GetValue();
			}
			set
			{
				mDialogZoneProperties.SetValue(value);
			}
		}
		[UnityEngine.SerializeField]
		private ulong mOwnerId;
		public ulong OwnerId
		{
			get
			{
				return mOwnerId;
			}
			// The id is stored locally and then forwarded, so the feature must read as non-null.
			set
			{
				mOwnerId = value;
				DialogZoneProperties.OwnerId = value;
			}
		}
		[UnityEngine.SerializeField]
		private uint mOwnerInstanceId;
		public uint OwnerInstanceId
		{
			get
			{
				return mOwnerInstanceId;
			}
			set
			{
				mOwnerInstanceId = value;
				DialogZoneProperties.OwnerInstanceId = value;
			}
		}
		/// <summary>
		/// The feature is replaced with a clone built against the new template, and the owner id is
		/// set last so it lands on that clone.
		/// </summary>
		private void CloneProperties(System.Object aClone, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var obj = ((DialogZoneTemplate)aClone);
			if(DialogZoneProperties != null)
			{
				obj.DialogZoneProperties = ((Articy.LanveNor.Features.DialogZonePropertiesFeature)DialogZoneProperties.CloneObject(obj, aFirstClassParent));
				
			}
			obj.OwnerId = OwnerId;
			
		}
		public System.Object CloneObject(System.Object aParent, Articy.Unity.ArticyObject aFirstClassParent)
		{
			var clone = new DialogZoneTemplate();
			CloneProperties(clone, aFirstClassParent);
			return clone;
			
		}
		public virtual Boolean IsLocalizedPropertyOverwritten(String aProperty)
		{
			return false;
		}
		/// <summary>
		/// "DialogZoneProperties.x" forwards "x"; a path without a dot changes nothing.
		/// </summary>
		public void setProp(System.String aProperty, System.Object aValue)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "DialogZoneProperties")
				{
					DialogZoneProperties.setProp(folgendeEigenschaft, aValue);
				}
			}
		}
		/// <summary>
		/// An empty path has no dot and returns null, while a null path throws before any check.
		/// </summary>
		public Articy.Unity.Interfaces.ScriptDataProxy getProp(System.String aProperty)
		{
			var idx = aProperty.IndexOf('.');
			if (idx != -1)
			{
				var nextObject = aProperty.Substring(0, idx);
				var folgendeEigenschaft = aProperty.Substring(idx + 1);
				if (nextObject == "DialogZoneProperties")
				{
					return DialogZoneProperties.getProp(folgendeEigenschaft);
				}
			}
			return null;
		}
	}
	/// <summary>
	/// Provides the constraint for the dialog zone feature, fixed for the lifetime of the instance.
	/// </summary>
	public class DialogZoneTemplateConstraint
	{
		private Articy.LanveNor.Features.DialogZonePropertiesFeatureConstraint mDialogZoneProperties = new Articy.LanveNor.Features.DialogZonePropertiesFeatureConstraint();
		public Articy.LanveNor.Features.DialogZonePropertiesFeatureConstraint DialogZoneProperties
		{ 
			get
			{
				return mDialogZoneProperties;
			}
		}
	}
}
