/*
 * Declares one single-method interface per feature type, each returning an object's instance of
 * that feature. Code can check an object with is or as against one of these interfaces and fetch
 * the feature without knowing the object's concrete class. An object that carries several features
 * implements several interfaces. No interface here inherits another, so each feature is checked
 * and fetched on its own.
 */
using Articy.Unity;
using Articy.LanveNor;
using Articy.LanveNor.Features;
using Articy.LanveNor.GlobalVariables;

namespace Articy.LanveNor
{
	/// <summary>
	/// Every interface here follows the same naming pattern: IObjectWithFeatureX declares
	/// GetFeatureX, which returns XFeature.
	/// </summary>
	public interface IObjectWithFeatureActorData
	{
		ActorDataFeature GetFeatureActorData();
	}

	public interface IObjectWithFeatureChatConversationProperties
	{
		ChatConversationPropertiesFeature GetFeatureChatConversationProperties();
	}

	public interface IObjectWithFeatureChatFragmentProperties
	{
		ChatFragmentPropertiesFeature GetFeatureChatFragmentProperties();
	}

	public interface IObjectWithFeatureCutsceneName
	{
		CutsceneNameFeature GetFeatureCutsceneName();
	}

	public interface IObjectWithFeatureDefaultBasicCharacterFeature
	{
		/// <summary>
		/// The pattern appends Feature to a name that already ends in Feature, which gives
		/// DefaultBasicCharacterFeatureFeature.
		/// </summary>
		DefaultBasicCharacterFeatureFeature GetFeatureDefaultBasicCharacterFeature();
	}

	public interface IObjectWithFeatureDefaultBasicCharacterFeature_02
	{
		/// <summary>
		/// The _02 variant is a separate type with its own interface, so an object can implement
		/// either one or both.
		/// </summary>
		DefaultBasicCharacterFeature_02Feature GetFeatureDefaultBasicCharacterFeature_02();
	}

	public interface IObjectWithFeatureDialogChoice
	{
		DialogChoiceFeature GetFeatureDialogChoice();
	}

	public interface IObjectWithFeatureDialogZoneProperties
	{
		DialogZonePropertiesFeature GetFeatureDialogZoneProperties();
	}

	public interface IObjectWithFeatureDialogo_Giornale_Properties
	{
		Dialogo_Giornale_PropertiesFeature GetFeatureDialogo_Giornale_Properties();
	}

	public interface IObjectWithFeatureDialogueNormalProperties
	{
		DialogueNormalPropertiesFeature GetFeatureDialogueNormalProperties();
	}

	public interface IObjectWithFeatureDisplayCondition
	{
		DisplayConditionFeature GetFeatureDisplayCondition();
	}

	public interface IObjectWithFeatureGameEvent
	{
		GameEventFeature GetFeatureGameEvent();
	}

	/// <summary>
	/// Separate from IObjectWithFeatureGameEvent: an object exposes a GameEventListFeature only if
	/// it implements this interface.
	/// </summary>
	public interface IObjectWithFeatureGameEventList
	{
		GameEventListFeature GetFeatureGameEventList();
	}

	public interface IObjectWithFeatureItemProperties
	{
		ItemPropertiesFeature GetFeatureItemProperties();
	}

	public interface IObjectWithFeatureLocationChangeWithDelay
	{
		LocationChangeWithDelayFeature GetFeatureLocationChangeWithDelay();
	}

	public interface IObjectWithFeatureLocationSettings
	{
		LocationSettingsFeature GetFeatureLocationSettings();
	}

	public interface IObjectWithFeatureNPCDialogActorProperties
	{
		NPCDialogActorPropertiesFeature GetFeatureNPCDialogActorProperties();
	}

	public interface IObjectWithFeatureNPC_Properties
	{
		NPC_PropertiesFeature GetFeatureNPC_Properties();
	}

	public interface IObjectWithFeatureOpenCloseUI
	{
		OpenCloseUIFeature GetFeatureOpenCloseUI();
	}

	public interface IObjectWithFeaturePersonalita
	{
		PersonalitaFeature GetFeaturePersonalita();
	}

	public interface IObjectWithFeaturePlayer_Properties
	{
		Player_PropertiesFeature GetFeaturePlayer_Properties();
	}

	public interface IObjectWithFeatureQuestBaseData
	{
		QuestBaseDataFeature GetFeatureQuestBaseData();
	}

	public interface IObjectWithFeatureQuestDialogProperties
	{
		QuestDialogPropertiesFeature GetFeatureQuestDialogProperties();
	}

	public interface IObjectWithFeatureQuestObjectSingleData
	{
		QuestObjectSingleDataFeature GetFeatureQuestObjectSingleData();
	}

	public interface IObjectWithFeatureSkillData
	{
		SkillDataFeature GetFeatureSkillData();
	}

	public interface IObjectWithFeatureSoundfile
	{
		SoundfileFeature GetFeatureSoundfile();
	}

	public interface IObjectWithFeatureVariableBinding
	{
		VariableBindingFeature GetFeatureVariableBinding();
	}

	public interface IObjectWithFeatureZoneCondition
	{
		ZoneConditionFeature GetFeatureZoneCondition();
	}

}
