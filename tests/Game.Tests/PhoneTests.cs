/*
 * Drives the MainScene phone end to end: each fact builds a small data file with ArticyData, boots
 * the scene through Kit, then changes story variables, publishes PubSub messages or clicks named
 * objects. After each change it advances the engine clock with Engine.RunFor or Engine.RunUntil
 * before asserting on UI state. The MessageRecorder starts in Boot and stops in Dispose, so tests
 * can check which PhoneNotificationChange and SelectSkillPubSubMessage messages the phone sent.
 * Dispose also shuts the kit down, and every fact ends by asserting that the engine logged no
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Articy.LanveNor;
using Articy.Unity;
using PubSubSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The phone of MainScene (MainScene.Phone.cs), its apps and the
/// skills, on small data files written by <see cref="ArticyData"/>. Handler ids are those of the
/// generated ArticyScriptFragments: condition 3 = Chat.sam_ConversazioneAttiva, instruction
/// 394 = Chat.sam_ChatLetta = 2.
/// </summary>
public class PhoneTests : IDisposable
{
    /// <summary>
    /// Both ids are spliced into the chat test's JSON, so the conversation's binding and the
    /// choices' instruction resolve to those fragments.
    /// </summary>
    private const uint CondSamAttiva = 3, InstrSamLetta2 = 394;

    /// <summary>
    /// xunit creates a new class instance for each fact, so recorded messages never carry over from
    /// one test to the next.
    /// </summary>
    private readonly MessageRecorder recorder = new MessageRecorder();

    /// <summary>Loads MainScene on the data file, with the HUD shown as in a location.</summary>
    private void Boot(string json)
    {
        // The recorder is attached only after boot and HUD, so nothing published while the scene
        // loads ends up in recorder.messages; the badge amounts asserted later start from the
        // first variable change.
        Kit.Boot(json);
        Kit.ShowHud();
        recorder.Listen(typeof(PhoneNotificationChange), typeof(SelectSkillPubSubMessage));
    }

    public void Dispose()
    {
        // The recorder is detached before the kit shuts down, so messages sent during teardown are
        // not recorded.
        recorder.StopListening();
        Kit.Shutdown();
    }

    /// <summary>
    /// Read on every use, so it always points at the phone of the scene booted by the current test.
    /// </summary>
    private static UITelefono Phone => MainScene.Telefono;

    /// <summary>A feedback that counts the plays of the player it is in.</summary>
    private static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// Searches inactive children too; First throws when no child's name ends in "Text", which
    /// fails the test.
    /// </summary>
    private static string Label(GameObject go) => go.GetComponentsInChildren<TMPro.TMP_Text>(true).First(t => t.name.EndsWith("Text")).text;

    /// <summary>
    /// Advancing the clock after publishing lets the fades and handlers started by the message
    /// finish before the caller asserts; the default is half a second.
    /// </summary>
    private static void Publish(IMessage message, float seconds = 0.5f)
    {
        PubSub.Publish(message);
        Engine.RunFor(seconds);
    }

    /// <summary>
    /// Engine.Click returns false when the object can't take a click, as with the hidden phone
    /// below; the assert turns that into a failure naming the object.
    /// </summary>
    private static void Click(string name, float seconds = 0.2f)
    {
        Assert.True(Engine.Click(name), "could not click " + name);
        Engine.RunFor(seconds);
    }

    /// <summary>
    /// Tests read this group's alpha, 1 or 0, to tell a shown app from a hidden one.
    /// </summary>
    private static CanvasGroup AppGroup(string app) => Phone.GetApp(app).GetComponent<CanvasGroup>();

    [Fact]
    public void PhoneOpensAndClosesOpensNamedAppsAndCountsBadges()
    {
        // An empty data file: the phone has only its own apps, with no conversations, locations or
        // skills.
        Boot(new ArticyData().Json());
        int opened = 0, closed = 0;
        Phone.onOpen.AddListener(() => opened++);
        Phone.onClose.AddListener(() => closed++);
        // The sequence comparison checks the order of the loaded apps as well as their names.
        Assert.Equal(new[] { "Chat", "Mappa", "SkillTree", "Target", "News", "Cynerex" }, Phone.loadedApps.Select(a => a.appName));
        Assert.Equal(0f, Phone.panelTelefono.alpha);
        Assert.False(Engine.Click("ChatIcon(Clone)")); // a hidden phone takes no clicks

        Publish(OpenTelephoneUI.Create(true));
        Assert.Equal(1, opened);
        Assert.Equal(1f, Phone.panelTelefono.alpha);
        Assert.True(Phone.panelTelefono.interactable);

        // Half a second lets the app's fade-in finish before its alpha is read.
        Click("MappaIcon(Clone)", 0.5f);
        Assert.True(Phone.GetApp("Mappa").IsOpen);
        Assert.Equal(1f, AppGroup("Mappa").alpha);
        Assert.Equal(0f, Phone.ButtonCanvas.alpha); // home buttons hidden while an app is open
        Click("MappaHome", 0.5f);
        Assert.False(Phone.GetApp("Mappa").IsOpen);
        Assert.Equal(0f, AppGroup("Mappa").alpha);
        Assert.Equal(1f, Phone.ButtonCanvas.alpha);

        // Closing fires onClose once and also makes the panel non-interactive, so later clicks on
        // its icons fail.
        Click("TelefonoClose", 0.5f);
        Assert.Equal(1, closed);
        Assert.Equal(0f, Phone.panelTelefono.alpha);
        Assert.False(Phone.panelTelefono.interactable);

        // A closed phone opens first, then the named app; the app's close event closes the app alone.
        Publish(OpenTelephoneAppUI.Create(true, "Cynerex"));
        Assert.Equal(2, opened);
        Assert.True(Phone.panelTelefono.interactable);
        Assert.True(Phone.GetApp("Cynerex").IsOpen);
        Assert.Equal(1f, AppGroup("Cynerex").alpha);
        Publish(OpenTelephoneAppUI.Create(false, "Cynerex"));
        Assert.False(Phone.GetApp("Cynerex").IsOpen);
        Assert.Equal(0f, AppGroup("Cynerex").alpha);
        // The phone itself stays open and interactive after only the app was closed.
        Assert.True(Phone.panelTelefono.interactable);
        Publish(OpenTelephoneUI.Create(false));
        Assert.Equal(2, closed);

        // The counter goes into the notification player's feedback list, so each alert playback
        // raises its plays.
        var alert = new PlayCounter();
        Phone.notification.FeedbacksList.Add(alert);
        // The story's variables light and clear the badges.
        var vars = ArticyDatabase.DefaultGlobalVariables;
        vars.SetVariableByString("VariabiliAppTelefono.newsNotificaAttiva", true);
        vars.SetVariableByString("VariabiliAppTelefono.chatNotificaAttiva", true);
        Assert.True(Find("NewsBadge").activeSelf);
        vars.SetVariableByString("VariabiliAppTelefono.newsNotificaAttiva", false);
        // GameObject.Find returns only active objects, so null here means clearing the variable
        // deactivated the badge.
        Assert.Null(Find("NewsBadge"));
        // Trace: news on gives 1, chat on gives 2, news off gives 1, one message per change.
        Assert.Equal(new[] { 1, 2, 1 }, recorder.messages.OfType<PhoneNotificationChange>().Select(m => m.amount));
        Assert.Equal(2, alert.plays); // the alert plays when the badge count grows, not when it drops
        foreach (string app in new[] { "Cynerex", "Mappa", "Target" })
        {
            // Each variable name is the lowercase app name plus "NotificaAttiva"; for example
            // "Cynerex" becomes "VariabiliAppTelefono.cynerexNotificaAttiva".
            vars.SetVariableByString("VariabiliAppTelefono." + app.ToLowerInvariant() + "NotificaAttiva", true);
            Assert.NotNull(Find(app + "Badge"));
        }
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ChatConversationShowsOldMessagesAtOnceTypesNewOnesAndLocksLeavingUntilTheLastBlock()
    {
        // Chat_Sam is shown while condition 3 holds and starts at block D1 (M1, M2, then back
        // through E1). Block D2 follows with M3 and two choices; each choice runs instruction 394
        // and returns through E2.
        Boot(new ArticyData()
            .Speaker("Andrea", "Andrea")
            .Speaker("Sam", "Sam")
            .Node("Articy.LanveNor.ChatConversation", "Chat_Sam", "\"mTemplate\":{\"mVariableBinding\":{\"mVariableName\":{\"handlerId\":" + CondSamAttiva
                + ",\"rawScript\":\"Chat.sam_ConversazioneAttiva\"}},\"mChatConversationProperties\":{\"mSpeakerName\":\"Sam\"}},", "D1")
            .Block("D1", 1, "M1", "D2")
            .Line("M1", "Sam", "Ciao Andrea!", "M2")
            .Line("M2", "Sam", "Tutto bene?", "E1")
            .Node("Articy.LanveNor.EmptyDialog", "E1", "", null, "^D1")
            .Block("D2", 2, "M3", "^Chat_Sam")
            .Line("M3", "Sam", "Vieni alla festa?", "C1", "C2")
            .Choice("C1", "Andrea", "Choice_Default", "Si", "Certo che vengo!", new[] { "E2" }, instr: InstrSamLetta2)
            .Choice("C2", "Andrea", "Choice_Default", "No", "Non posso.", new[] { "E2" }, instr: InstrSamLetta2)
            .Node("Articy.LanveNor.EmptyDialog", "E2", "", null, "^D2")
            .Json());
        var vars = ArticyDatabase.DefaultGlobalVariables;
        // With sam_ChatLetta at 1 and sam_ChatAttiva at 2, the test expects D1 to be already read
        // and D2 to be new.
        vars.SetVariableByString("Chat.sam_ChatLetta", 1);
        vars.SetVariableByString("Chat.sam_ChatAttiva", 2);

        // Making the condition true is enough to put the entry into the list before the app is
        // opened.
        vars.SetVariableByString("Chat.sam_ConversazioneAttiva", true);
        GameObject entry = Find("ChatConversation(Clone)");
        Assert.Equal("Sam", entry.GetComponent<ChatConversationButton>().nome.text);
        Publish(OpenTelephoneAppUI.Create(true, "Chat"));
        // The entry was created before the app opened, and opening must not add a second one.
        Assert.Single(Find("ChatList").transform.Cast<Transform>()); // opening the app lists it once

        Click("ChatConversation(Clone)", 0.1f);

        // Only bubbles whose GameObject is active count, so pooled bubbles stay out of the result.
        Func<string[]> shown = () => Find("ChatMessages").GetComponentsInChildren<ChatMessage>()
            .Where(m => m.gameObject.activeSelf).Select(m => m.text.text).ToArray();
        Assert.Equal(new[] { "Ciao Andrea!", "Tutto bene?" }, shown()); // old block: at once
        Button back = Find("ChatBack").GetComponent<Button>();
        // Both ways out of the conversation stay locked while the new block plays.
        Assert.False(back.interactable);
        Assert.False(Find("ChatHome").GetComponent<Button>().interactable);

        // After 1.2 seconds the typing bubble "..." is the third shown message.
        Engine.RunFor(1.2f);
        Assert.Equal(new[] { "Ciao Andrea!", "Tutto bene?", "..." }, shown()); // new message: typing
        // RunUntil returns false if the condition is still unmet at the limit, so a stalled
        // conversation fails here and does not hang.
        Assert.True(Engine.RunUntil(() => shown().Last() == "Vieni alla festa?", 10f));
        Assert.True(Engine.RunUntil(() => Find("BranchChoice(Clone)") != null, 5f));
        Assert.Equal(new[] { "Si", "No" }, Find("BranchLayoutPanel").GetComponentsInChildren<BranchChoice>().Select(b => b.text.text));
        Assert.False(back.interactable);

        // Find returns the first BranchChoice clone, which the order check above shows is "Si".
        Click("BranchChoice(Clone)");
        Assert.True(Engine.RunUntil(() => Find("ChatResponse").GetComponent<Button>().interactable, 5f));
        // The response button shows a shortened label; the full reply appears only as a bubble
        // after the click.
        Assert.Equal("Certo ...", Label(Find("ChatResponse")));
        Click("ChatResponse", 2f);
        Assert.Equal("Certo che vengo!", shown().Last());
        // The chosen branch ran instruction 394, which moved sam_ChatLetta from 1 to 2.
        Assert.Equal(2, ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Chat.sam_ChatLetta"));
        Assert.True(back.interactable); // the last active block is read
        Assert.True(Find("ChatHome").GetComponent<Button>().interactable);

        // Back hands every bubble to its pool; reopening rebuilds the history from the pools.
        Click("ChatBack");
        Assert.Empty(shown());
        // Four bubbles go to the pool: Sam's three messages and the reply.
        Assert.Equal(4, Find("ChatPool").transform.childCount);
        Click("ChatConversation(Clone)", 0.5f);
        // On reopening, both blocks are read, so all four bubbles appear at once.
        Assert.Equal(4, shown().Length);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void MapShowsCurrentPlaceAndUnlockedTilesAndATileClickTravels()
    {
        // Two locations, and a zone for the science room only, whose condition points at
        // Loc_AulaScienze.
        Boot(new ArticyData()
            .Raw("Articy.LanveNor.Location", "Loc_Corridoio", "\"mLocaKey_DisplayName\":\"Corridoio\"")
            .Raw("Articy.LanveNor.Location", "Loc_AulaScienze", "\"mLocaKey_DisplayName\":\"Aula di scienze\"")
            .Zone("Zone_MappaAulaScienze", "\"mIfConditionTrue\":{\"ref\":\"Loc_AulaScienze\"}")
            .Json());
        // The registered factories let scene loads by these names succeed and build a root object.
        SceneManager.RegisterScene("Loc_Corridoio", () => new GameObject("CorridoioRoot"));
        SceneManager.RegisterScene("Loc_AulaScienze", () => new GameObject("AulaScienzeRoot"));
        var vars = ArticyDatabase.DefaultGlobalVariables;
        MapElementUIController corridoio = Find("MappaCorridoio").GetComponent<MapElementUIController>();
        MapElementUIController aula = Find("MappaAulaScienze").GetComponent<MapElementUIController>();
        Assert.Null(Find("MappaCorridoio").GetComponent<ClickableZoneUI>()); // no zone in the data: no click

        // Travels to the corridor and waits for the scene change to finish before reading the
        // markers.
        MainScene.SceneHandler.ContinueFlow(ArticyDatabase.GetObject("Loc_Corridoio"));
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 5f));
        Assert.True(corridoio.mapMarkerIcon.enabled);
        Assert.False(aula.mapMarkerIcon.enabled);
        // Turning on the unlock variable swaps the tile to its active sprite; Palestra has no
        // variable set and keeps its inactive sprite.
        vars.SetVariableByString("VariabiliAppTelefono.mappaAulaScienzeAttiva", true);
        Assert.Equal(aula.activeImage, aula.mapElement.sprite);
        MapElementUIController palestra = Find("MappaPalestra").GetComponent<MapElementUIController>();
        Assert.Equal(palestra.inactiveImage, palestra.mapElement.sprite);

        Publish(OpenTelephoneAppUI.Create(true, "Mappa"));
        // Called with null event data; the tooltip shows the location's display name.
        aula.OnPointerEnter(null);
        Assert.Equal("Aula di scienze", aula.hoverTooltip.text);
        Click("MappaAulaScienze");
        // Waits for both the end of the change and the loaded scene, because either alone can be
        // true too early.
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene() && SceneManager.GetSceneByName("Loc_AulaScienze").IsValid(), 5f));
        // Travelling updates currentLocation, and the marker moves from the corridor to the
        // science room.
        Assert.Equal("Loc_AulaScienze", vars.GetVariableByString<string>("GameState.currentLocation"));
        Assert.True(aula.mapMarkerIcon.enabled);
        Assert.False(corridoio.mapMarkerIcon.enabled);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void VertebraUnlockShowsItsSkillsAndAChoiceActivatesTheSkill()
    {
        // Four skills, two in each of Vertebra01's ORO and NERA branches, each with its selection
        // variable and display name.
        Boot(new ArticyData()
            .Skill("Skill01_Cicatrici", "Skills.Vertebra01_ORO", "Skills.Vertebra01_ORO_LeCicatrici", "Le cicatrici")
            .Skill("Skill02_Specchiati", "Skills.Vertebra01_ORO", "Skills.Vertebra01_ORO_Skill_Specchiati", "Specchiati")
            .Skill("Skill01_Veleno", "Skills.Vertebra01_NERA", "Skills.Vertebra01_NERA_Skill_VelenodiPaura", "Veleno di paura")
            .Skill("Skill02_Carezza", "Skills.Vertebra01_NERA", "Skills.Vertebra01_NERA_Skill_CarezzaPugno", "Carezza pugno")
            .Json());
        var vars = ArticyDatabase.DefaultGlobalVariables;
        Assert.Null(Find("Vertebra01"));

        // Unlocking ORO shows that branch and a choice of its two skills in data order, lights the
        // badge, and sends exactly one notification message with amount 1.
        vars.SetVariableByString("Skills.Vertebra01_ORO", true);
        Assert.True(Find("Vertebra01Oro").activeSelf);
        Assert.Null(Find("Vertebra01Nera"));
        Assert.True(Find("Vertebra01Choice").activeSelf);
        Assert.Equal("Skill01_Cicatrici", Find("Vertebra01Skill1").GetComponent<ArticyReference>().GetObject<SkillTemplate>().TechnicalName);
        Assert.Equal("Skill02_Specchiati", Find("Vertebra01Skill2").GetComponent<ArticyReference>().GetObject<SkillTemplate>().TechnicalName);
        Assert.True(Find("SkillTreeBadge").activeSelf);
        Assert.Equal(1, recorder.messages.OfType<PhoneNotificationChange>().Single().amount);
        Assert.Null(Find("Vertebra02"));

        Publish(OpenTelephoneAppUI.Create(true, "SkillTree"));
        Find("Vertebra01Skill2").GetComponent<SkillChoiceButton>().isTutorial = true;
        Click("Vertebra01Skill2");
        // Only the clicked skill's variable is set; the other ORO skill stays false.
        Assert.True(vars.GetVariableByString<bool>("Skills.Vertebra01_ORO_Skill_Specchiati"));
        Assert.False(vars.GetVariableByString<bool>("Skills.Vertebra01_ORO_LeCicatrici"));
        // After the choice, the selected slot refers to the chosen skill, shown in full white, and
        // the choice panel is deactivated.
        Assert.Equal("Skill02_Specchiati", Find("Vertebra01Selected").GetComponent<ArticyReference>().GetObject<SkillTemplate>().TechnicalName);
        Assert.Equal(Color.white, Find("Vertebra01Selected").GetComponent<Image>().color);
        Assert.Null(Find("Vertebra01Choice"));
        Assert.Single(recorder.messages.OfType<SelectSkillPubSubMessage>());
        Assert.True(vars.GetVariableByString<bool>("VariabiliAppTelefono.targetTastoChiudiAbilitato"));

        // A branch whose skill is already chosen shows it without offering the choice again.
        vars.SetVariableByString("Skills.Vertebra01_NERA", true);
        Assert.True(Find("Vertebra01Oro").activeSelf); // only the first unlock of a hidden branch counts
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void IndicatorChangesUnlockTheSkillOfAMatchingRecord()
    {
        Boot(new ArticyData().Json());
        var unlocked = new List<string>();
        // The delegate is kept in a variable so that the same instance is removed from the static
        // event in finally, even when an assert fails.
        UnityEngine.Events.UnityAction<string> onUnlock = unlocked.Add;
        GameProgression.OnSkillUnlocked += onUnlock;
        try
        {
            var vars = ArticyDatabase.DefaultGlobalVariables;
            // Alcol at 2 alone unlocks nothing; the first unlock comes only after bullismopassivo
            // is also set.
            vars.SetVariableByString("Indicatori.alcol", 2);
            Assert.Empty(unlocked);
            vars.SetVariableByString("Indicatori.dispersionescolastica", 3); // no IndicatoriData property
            vars.SetVariableByString("Indicatori.bullismopassivo", 4);
            Assert.Equal(new[] { "Vertebra01_ORO_Skill_01" }, unlocked);

            vars.SetVariableByString("Indicatori.alcol", 3);
            // Raising alcol again reports no further skill.
            Assert.Single(unlocked);
            vars.SetVariableByString("Indicatori.alcol", 4);
            vars.SetVariableByString("Indicatori.bullismopassivo", 5);
            vars.SetVariableByString("Indicatori.fumo", true);
            // The list keeps unlock order: the ORO skill first, then the NERA one after the last
            // three changes.
            Assert.Equal(new[] { "Vertebra01_ORO_Skill_01", "Vertebra01_NERA_Skill_02" }, unlocked);
        }
        finally
        {
            GameProgression.OnSkillUnlocked -= onUnlock;
        }
        Assert.Empty(Engine.Exceptions);
    }
}
