/*
 * Gives each template and feature type a non-generic [Serializable] subclass of ArticyValue<T>
 * with an empty body, so a field can be declared with a concrete type instead of the generic one.
 * Object classes keep their template in such a field marked [SerializeField], as Conditional_Zone,
 * DialogChoice and DisplayCondition do. Their Template property reads it with GetValue and
 * replaces it with SetValue. Every member comes from ArticyValue<T>, so changing the base changes
 * all these wrappers at once.
 */
using System;
using Articy.Unity;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;

namespace Articy.LanveNor
{
    /// <summary>
    /// Concrete serializable wrappers for the templates and features, one for each type, in the
    /// same form as those in ArticyValueBasic.cs.
    /// </summary>
    [Serializable]
    public class ArticyValueActorTemplate : ArticyValue<ActorTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueChar_andreaTemplate : ArticyValue<Char_andreaTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogZoneTemplate : ArticyValue<DialogZoneTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogoNormaleFragmentTemplate : ArticyValue<DialogoNormaleFragmentTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueItemTemplate : ArticyValue<ItemTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueLocationChangeWithDelayTemplate : ArticyValue<LocationChangeWithDelayTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueLocationSettingsTemplate : ArticyValue<LocationSettingsTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueNPCClickableDialogTemplateTemplate : ArticyValue<NPCClickableDialogTemplateTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueOpenCloseUIGameEventTemplate : ArticyValue<OpenCloseUIGameEventTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueQuestTemplate : ArticyValue<QuestTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueStartCutsceneGameEventTemplate : ArticyValue<StartCutsceneGameEventTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueEmptyDialogTemplate : ArticyValue<EmptyDialogTemplate>
    {
    }
    
    /// <summary>
    /// Holds DialogChoice's template, which carries both the DialogChoice and Soundfile features
    /// the class exposes. DialogChoice's setProp and getProp also route through it every property
    /// name that contains a dot.
    /// </summary>
    [Serializable]
    public class ArticyValueDialogChoiceTemplate : ArticyValue<DialogChoiceTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueNPCTemplate : ArticyValue<NPCTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueNPCDialogActorTemplate : ArticyValue<NPCDialogActorTemplate>
    {
    }
    
    /// <summary>
    /// Holds DisplayCondition's template. A field initializer creates one wrapper per
    /// DisplayCondition instance, unlike the static constraint object that all instances share.
    /// </summary>
    [Serializable]
    public class ArticyValueDisplayConditionTemplate : ArticyValue<DisplayConditionTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueSkillTemplateTemplate : ArticyValue<SkillTemplateTemplate>
    {
    }
    
    /// <summary>
    /// Type of Conditional_Zone's mTemplate field. CloneProperties gives the clone's wrapper the
    /// result of Template.CloneObject through the Template setter, and skips that step when
    /// GetValue yields null.
    /// </summary>
    [Serializable]
    public class ArticyValueConditional_ZoneTemplate : ArticyValue<Conditional_ZoneTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueStartDialogGameEventTemplate : ArticyValue<StartDialogGameEventTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValuePlaySoundEventTemplate : ArticyValue<PlaySoundEventTemplate>
    {
    }
    
    /// <summary>
    /// Feature wrappers start here: each wraps a feature type rather than a template, with the same
    /// empty body. ChatFragment reaches its ChatFragmentPropertiesFeature through
    /// Template.ChatFragmentProperties, not through a field of this type.
    /// </summary>
    [Serializable]
    public class ArticyValueChatFragmentPropertiesFeature : ArticyValue<ChatFragmentPropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueCutsceneNameFeature : ArticyValue<CutsceneNameFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueDefaultBasicCharacterFeatureFeature : ArticyValue<DefaultBasicCharacterFeatureFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueDefaultBasicCharacterFeature_02Feature : ArticyValue<DefaultBasicCharacterFeature_02Feature>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogChoiceFeature : ArticyValue<DialogChoiceFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogZonePropertiesFeature : ArticyValue<DialogZonePropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogo_Giornale_PropertiesFeature : ArticyValue<Dialogo_Giornale_PropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogueNormalPropertiesFeature : ArticyValue<DialogueNormalPropertiesFeature>
    {
    }
    
    /// <summary>
    /// DisplayConditionFeature is what DisplayCondition.GetFeatureDisplayCondition returns, read
    /// from the template held in the wrapper declared above.
    /// </summary>
    [Serializable]
    public class ArticyValueDisplayConditionFeature : ArticyValue<DisplayConditionFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueGameEventFeature : ArticyValue<GameEventFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueGameEventListFeature : ArticyValue<GameEventListFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueItemPropertiesFeature : ArticyValue<ItemPropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueLocationChangeWithDelayFeature : ArticyValue<LocationChangeWithDelayFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueLocationSettingsFeature : ArticyValue<LocationSettingsFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueNPCDialogActorPropertiesFeature : ArticyValue<NPCDialogActorPropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueNPC_PropertiesFeature : ArticyValue<NPC_PropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueOpenCloseUIFeature : ArticyValue<OpenCloseUIFeature>
    {
    }
    
    [Serializable]
    public class ArticyValuePersonalitaFeature : ArticyValue<PersonalitaFeature>
    {
    }
    
    [Serializable]
    public class ArticyValuePlayer_PropertiesFeature : ArticyValue<Player_PropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueQuestBaseDataFeature : ArticyValue<QuestBaseDataFeature>
    {
    }
    
    /// <summary>
    /// QuestDialogPropertiesFeature is what DialogoQuest.GetFeatureQuestDialogProperties returns
    /// from its template.
    /// </summary>
    [Serializable]
    public class ArticyValueQuestDialogPropertiesFeature : ArticyValue<QuestDialogPropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueQuestObjectSingleDataFeature : ArticyValue<QuestObjectSingleDataFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueSkillDataFeature : ArticyValue<SkillDataFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueSoundfileFeature : ArticyValue<SoundfileFeature>
    {
    }
    
    /// <summary>
    /// ZoneConditionFeature is the type that Conditional_Zone.GetFeatureZoneCondition returns, read
    /// from its template.
    /// </summary>
    [Serializable]
    public class ArticyValueZoneConditionFeature : ArticyValue<ZoneConditionFeature>
    {
    }
    
}
