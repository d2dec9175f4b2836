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
/// Jobs 19, 20, 24, 25 and 26: the phone of MainScene (MainScene.Phone.cs), its apps and the
/// skills, on small data files written by <see cref="Data"/>. Handler ids are those of the
/// generated ArticyScriptFragments: condition 3 = Chat.sam_ConversazioneAttiva, instruction
/// 394 = Chat.sam_ChatLetta = 2.
/// </summary>
public class PhoneTests : IDisposable
{
    private const uint CondSamAttiva = 3, InstrSamLetta2 = 394;

    private readonly Recorder recorder = new Recorder();

    /// <summary>Records the messages it is subscribed to.</summary>
    private class Recorder : ISubscriber
    {
        public readonly List<IMessage> messages = new List<IMessage>();
        public void OnPublish(IMessage message) => messages.Add(message);
    }

    /// <summary>Loads MainScene on the data file, with the HUD shown as in a location.</summary>
    private void Boot(string json)
    {
        Kit.Shutdown();
        Kit.UseData(json);
        Kit.RegisterMainScene();
        SceneManager.LoadScene("MainScene");
        Engine.RunFor(0.5f);
        PubSub.Publish(PSMShowHidePlayerUI.Create(true));
        Engine.RunFor(0.1f);
        PubSub.Subscribe(recorder, typeof(PhoneNotificationChange));
        PubSub.Subscribe(recorder, typeof(SelectSkillPubSubMessage));
    }

    public void Dispose()
    {
        PubSub.Unsubscribe(recorder, typeof(PhoneNotificationChange));
        PubSub.Unsubscribe(recorder, typeof(SelectSkillPubSubMessage));
        Kit.Shutdown();
    }

    private static UITelefono Phone => MainScene.Telefono;

    private static GameObject Find(string name) => GameObject.Find(name);

    private static string Label(GameObject go) => go.GetComponentsInChildren<TMPro.TMP_Text>(true).First(t => t.name.EndsWith("Text")).text;

    private static void Publish(IMessage message, float seconds = 0.5f)
    {
        PubSub.Publish(message);
        Engine.RunFor(seconds);
    }

    private static void Click(string name, float seconds = 0.2f)
    {
        Assert.True(Engine.Click(name), "could not click " + name);
        Engine.RunFor(seconds);
    }

    private static CanvasGroup AppGroup(string app) => Phone.GetApp(app).GetComponent<CanvasGroup>();

    [Fact]
    public void PhoneOpensAndClosesOpensNamedAppsAndCountsBadges()
    {
        Boot(new Data().Json());
        int opened = 0, closed = 0;
        Phone.onOpen.AddListener(() => opened++);
        Phone.onClose.AddListener(() => closed++);
        Assert.Equal(new[] { "Chat", "Mappa", "SkillTree", "Target", "News", "Cynerex" }, Phone.loadedApps.Select(a => a.appName));
        Assert.Equal(0f, Phone.panelTelefono.alpha);
        Assert.False(Engine.Click("ChatIcon(Clone)")); // a hidden phone takes no clicks

        Publish(OpenTelephoneUI.Create(true));
        Assert.Equal(1, opened);
        Assert.Equal(1f, Phone.panelTelefono.alpha);
        Assert.True(Phone.panelTelefono.interactable);

        Click("MappaIcon(Clone)", 0.5f);
        Assert.True(Phone.GetApp("Mappa").IsOpen);
        Assert.Equal(1f, AppGroup("Mappa").alpha);
        Assert.Equal(0f, Phone.ButtonCanvas.alpha); // home buttons hidden while an app is open
        Click("MappaHome", 0.5f);
        Assert.False(Phone.GetApp("Mappa").IsOpen);
        Assert.Equal(0f, AppGroup("Mappa").alpha);
        Assert.Equal(1f, Phone.ButtonCanvas.alpha);

        Click("TelefonoClose", 0.5f);
        Assert.Equal(1, closed);
        Assert.Equal(0f, Phone.panelTelefono.alpha);
        Assert.False(Phone.panelTelefono.interactable);

        // A closed phone opens first, then the named app.
        Publish(OpenTelephoneAppUI.Create(true, "Cynerex"));
        Assert.Equal(2, opened);
        Assert.True(Phone.panelTelefono.interactable);
        Assert.True(Phone.GetApp("Cynerex").IsOpen);
        Assert.Equal(1f, AppGroup("Cynerex").alpha);
        Publish(OpenTelephoneUI.Create(false));
        Assert.False(Phone.GetApp("Cynerex").IsOpen);
        Assert.Equal(2, closed);

        Phone.GetApp("News").Notifica(true);
        Phone.GetApp("Chat").Notifica(true);
        Assert.True(Find("NewsBadge").activeSelf);
        Phone.GetApp("News").Notifica(false);
        Assert.Null(Find("NewsBadge"));
        Assert.Equal(new[] { 1, 2, 1 }, recorder.messages.OfType<PhoneNotificationChange>().Select(m => m.amount));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ChatConversationShowsOldMessagesAtOnceTypesNewOnesAndLocksLeavingUntilTheLastBlock()
    {
        Boot(new Data()
            .Speaker("Andrea", "Andrea")
            .Speaker("Sam", "Sam")
            .Raw("Articy.LanveNor.ChatConversation", "Chat_Sam", "\"mTemplate\":{\"mVariableBinding\":{\"mVariableName\":{\"handlerId\":" + CondSamAttiva
                + ",\"rawScript\":\"Chat.sam_ConversazioneAttiva\"}},\"mChatConversationProperties\":{\"mSpeakerName\":\"Sam\"}}," + Data.Pins("Chat_Sam", "D1", new string[0]))
            .Block("D1", 1, "M1", "D2")
            .Line("M1", "Sam", "Ciao Andrea!", "M2")
            .Line("M2", "Sam", "Tutto bene?", "E1")
            .Raw("Articy.LanveNor.EmptyDialog", "E1", Data.Pins("E1", null, new[] { "^D1" }))
            .Block("D2", 2, "M3", "^Chat_Sam")
            .Line("M3", "Sam", "Vieni alla festa?", "C1", "C2")
            .Choice("C1", "Andrea", "Si", "Certo che vengo!", "E2", InstrSamLetta2)
            .Choice("C2", "Andrea", "No", "Non posso.", "E2", InstrSamLetta2)
            .Raw("Articy.LanveNor.EmptyDialog", "E2", Data.Pins("E2", null, new[] { "^D2" }))
            .Json());
        var vars = ArticyDatabase.DefaultGlobalVariables;
        vars.SetVariableByString("Chat.sam_ChatLetta", 1);
        vars.SetVariableByString("Chat.sam_ChatAttiva", 2);

        vars.SetVariableByString("Chat.sam_ConversazioneAttiva", true);
        GameObject entry = Find("ChatConversation(Clone)");
        Assert.Equal("Sam", entry.GetComponent<ChatConversationButton>().nome.text);
        Publish(OpenTelephoneAppUI.Create(true, "Chat"));
        Assert.Single(Find("ChatList").transform.Cast<Transform>()); // opening the app lists it once

        Click("ChatConversation(Clone)", 0.1f);

        Func<string[]> shown = () => Find("ChatMessages").GetComponentsInChildren<ChatMessage>()
            .Where(m => m.gameObject.activeSelf).Select(m => m.text.text).ToArray();
        Assert.Equal(new[] { "Ciao Andrea!", "Tutto bene?" }, shown()); // old block: at once
        Button back = Find("ChatBack").GetComponent<Button>();
        Assert.False(back.interactable);
        Assert.False(Find("ChatHome").GetComponent<Button>().interactable);

        Engine.RunFor(1.2f);
        Assert.Equal(new[] { "Ciao Andrea!", "Tutto bene?", "..." }, shown()); // new message: typing
        Assert.True(Engine.RunUntil(() => shown().Last() == "Vieni alla festa?", 10f));
        Assert.True(Engine.RunUntil(() => Find("BranchChoice(Clone)") != null, 5f));
        Assert.Equal(new[] { "Si", "No" }, Find("BranchLayoutPanel").GetComponentsInChildren<BranchChoice>().Select(b => b.text.text));
        Assert.False(back.interactable);

        Click("BranchChoice(Clone)");
        Assert.True(Engine.RunUntil(() => Find("ChatResponse").GetComponent<Button>().interactable, 5f));
        Assert.Equal("Certo ...", Label(Find("ChatResponse")));
        Click("ChatResponse", 2f);
        Assert.Equal("Certo che vengo!", shown().Last());
        Assert.Equal(2, ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Chat.sam_ChatLetta"));
        Assert.True(back.interactable); // the last active block is read
        Assert.True(Find("ChatHome").GetComponent<Button>().interactable);

        // Back hands every bubble to its pool; reopening rebuilds the history from the pools.
        Click("ChatBack");
        Assert.Empty(shown());
        Assert.Equal(4, Find("ChatPool").transform.childCount);
        Click("ChatConversation(Clone)", 0.5f);
        Assert.Equal(4, shown().Length);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void MapShowsCurrentPlaceAndUnlockedTilesAndATileClickTravels()
    {
        Boot(new Data()
            .Raw("Articy.LanveNor.Location", "Loc_Corridoio", "\"mLocaKey_DisplayName\":\"Corridoio\"")
            .Raw("Articy.LanveNor.Location", "Loc_AulaScienze", "\"mLocaKey_DisplayName\":\"Aula di scienze\"")
            .Raw("Articy.LanveNor.Conditional_Zone", "Zone_MappaAulaScienze", "\"mTemplate\":{\"mZoneCondition\":{\"mIfConditionTrue\":{\"ref\":\"Loc_AulaScienze\"}}}")
            .Json());
        SceneManager.RegisterScene("Loc_Corridoio", () => new GameObject("CorridoioRoot"));
        SceneManager.RegisterScene("Loc_AulaScienze", () => new GameObject("AulaScienzeRoot"));
        var vars = ArticyDatabase.DefaultGlobalVariables;
        MapElementUIController corridoio = Find("MappaCorridoio").GetComponent<MapElementUIController>();
        MapElementUIController aula = Find("MappaAulaScienze").GetComponent<MapElementUIController>();
        Assert.Null(Find("MappaCorridoio").GetComponent<ClickableZoneUI>()); // no zone in the data: no click

        MainScene.SceneHandler.ContinueFlow(ArticyDatabase.GetObject("Loc_Corridoio"));
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 5f));
        Assert.True(corridoio.mapMarkerIcon.enabled);
        Assert.False(aula.mapMarkerIcon.enabled);
        vars.SetVariableByString("VariabiliAppTelefono.mappaAulaScienzeAttiva", true);
        Assert.Equal(aula.activeImage, aula.mapElement.sprite);
        MapElementUIController palestra = Find("MappaPalestra").GetComponent<MapElementUIController>();
        Assert.Equal(palestra.inactiveImage, palestra.mapElement.sprite);

        Publish(OpenTelephoneAppUI.Create(true, "Mappa"));
        aula.OnPointerEnter(null);
        Assert.Equal("Aula di scienze", aula.hoverTooltip.text);
        Click("MappaAulaScienze");
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene() && SceneManager.GetSceneByName("Loc_AulaScienze").IsValid(), 5f));
        Assert.Equal("Loc_AulaScienze", vars.GetVariableByString<string>("GameState.currentLocation"));
        Assert.True(aula.mapMarkerIcon.enabled);
        Assert.False(corridoio.mapMarkerIcon.enabled);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void VertebraUnlockShowsItsSkillsAndAChoiceActivatesTheSkill()
    {
        Boot(new Data()
            .Skill("Skill01_Cicatrici", "Skills.Vertebra01_ORO", "Skills.Vertebra01_ORO_LeCicatrici", "Le cicatrici")
            .Skill("Skill02_Specchiati", "Skills.Vertebra01_ORO", "Skills.Vertebra01_ORO_Skill_Specchiati", "Specchiati")
            .Skill("Skill01_Veleno", "Skills.Vertebra01_NERA", "Skills.Vertebra01_NERA_Skill_VelenodiPaura", "Veleno di paura")
            .Skill("Skill02_Carezza", "Skills.Vertebra01_NERA", "Skills.Vertebra01_NERA_Skill_CarezzaPugno", "Carezza pugno")
            .Json());
        var vars = ArticyDatabase.DefaultGlobalVariables;
        Assert.Null(Find("Vertebra01"));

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
        Assert.True(vars.GetVariableByString<bool>("Skills.Vertebra01_ORO_Skill_Specchiati"));
        Assert.False(vars.GetVariableByString<bool>("Skills.Vertebra01_ORO_LeCicatrici"));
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
        Boot(new Data().Json());
        var unlocked = new List<string>();
        UnityEngine.Events.UnityAction<string> onUnlock = unlocked.Add;
        GameProgression.OnSkillUnlocked += onUnlock;
        try
        {
            var vars = ArticyDatabase.DefaultGlobalVariables;
            vars.SetVariableByString("Indicatori.alcol", 2);
            Assert.Empty(unlocked);
            vars.SetVariableByString("Indicatori.dispersionescolastica", 3); // no IndicatoriData property
            vars.SetVariableByString("Indicatori.bullismopassivo", 4);
            Assert.Equal(new[] { "Vertebra01_ORO_Skill_01" }, unlocked);

            vars.SetVariableByString("Indicatori.alcol", 3);
            Assert.Single(unlocked);
            vars.SetVariableByString("Indicatori.alcol", 4);
            vars.SetVariableByString("Indicatori.bullismopassivo", 5);
            vars.SetVariableByString("Indicatori.fumo", true);
            Assert.Equal(new[] { "Vertebra01_ORO_Skill_01", "Vertebra01_NERA_Skill_02" }, unlocked);
        }
        finally
        {
            GameProgression.OnSkillUnlocked -= onUnlock;
        }
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// Writes a small articy data file: objects get ids by name (pins: id+1 in, id+2 out); a
    /// connection target "X" enters X's input pin, "^X" leaves by container X's output pin.
    /// </summary>
    private sealed class Data
    {
        private readonly List<string> objects = new List<string>();
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();
        private static readonly Dictionary<string, ulong> ids = new Dictionary<string, ulong>();

        private static ulong Id(string name)
        {
            lock (ids)
            {
                if (!ids.TryGetValue(name, out ulong id)) ids[name] = id = (ulong)(ids.Count + 1) << 4;
                return id;
            }
        }

        private static string Hex(ulong v) => "\"0x" + v.ToString("X") + "\"";

        private static string Q(string s) => System.Text.Json.JsonSerializer.Serialize(s);

        public Data Raw(string type, string name, string fields = "")
        {
            objects.Add("{\"type\":" + Q(type) + ",\"id\":" + Hex(Id(name)) + ",\"technicalName\":" + Q(name) + ",\"fields\":{" + fields + "}}");
            return this;
        }

        public Data Speaker(string name, string displayName) => Raw("Articy.LanveNor.Entity", name, "\"mLocaKey_DisplayName\":" + Q(displayName));

        /// <summary>A chat block: a ChatFragment with its number, entering first, leaving to next.</summary>
        public Data Block(string name, int number, string first, string next)
            => Raw("Articy.LanveNor.ChatFragment", name, "\"mTemplate\":{\"mChatFragmentProperties\":{\"mProgressivoChat\":" + number + "}},"
                + Pins(name, first, new[] { next }));

        public Data Line(string name, string speaker, string text, params string[] to) => Line(name, speaker, text, to, 0);

        public Data Line(string name, string speaker, string text, string[] to, uint instr, string type = "Articy.LanveNor.DialogueFragment", string extra = "")
        {
            texts[name + ".Text"] = text;
            return Raw(type, name, "\"mSpeaker\":{\"ref\":" + Q(speaker) + "},\"mLocaKey_Text\":\"" + name + ".Text\"," + extra + Pins(name, null, to, instr));
        }

        public Data Choice(string name, string speaker, string menu, string text, string to, uint instr)
        {
            texts[name + ".Menu"] = menu;
            return Line(name, speaker, text, new[] { to }, instr, "Articy.LanveNor.DialogChoice",
                "\"mLocaKey_MenuText\":\"" + name + ".Menu\",\"mTemplate\":{\"mDialogChoice\":{\"mDialogChoiceType\":\"Choice_Default\"}},");
        }

        public Data Skill(string name, string ala, string variable, string nome)
            => Raw("Articy.LanveNor.SkillTemplate", name, "\"mLocaKey_DisplayName\":" + Q(name) + ",\"mTemplate\":{\"mSkillData\":{\"mNomeSkill\":" + Q(nome)
                + ",\"mDescrizioneSkill\":\"\",\"mVariabileAla\":{\"rawScript\":" + Q(ala) + "},\"mVariabileSkill\":{\"rawScript\":" + Q(variable) + "}}}");

        /// <summary>Input pin (entering aInside for a container) and output pin leading to aTo.</summary>
        public static string Pins(string name, string inside, string[] to, uint instr = 0)
        {
            string owner = Hex(Id(name));
            string inner = inside == null ? "" : ",\"mConnections\":[" + Connection(inside) + "]";
            return "\"mInputPins\":[{\"mId\":" + Hex(Id(name) + 1) + ",\"mOwner\":" + owner + ",\"mText\":{\"handlerId\":0}" + inner + "}],"
                + "\"mOutputPins\":[{\"mId\":" + Hex(Id(name) + 2) + ",\"mOwner\":" + owner + ",\"mText\":{\"handlerId\":" + instr + "},"
                + "\"mConnections\":[" + string.Join(",", (to ?? new string[0]).Select(Connection)) + "]}]";
        }

        private static string Connection(string target)
        {
            bool up = target.StartsWith("^");
            string name = up ? target.Substring(1) : target;
            return "{\"mTarget\":{\"ref\":" + Q(name) + "},\"mTargetPin\":" + Hex(Id(name) + (up ? 2UL : 1UL)) + "}";
        }

        public string Json()
        {
            return "{\"localization\":{" + string.Join(",", texts.Select(t => Q(t.Key) + ":" + Q(t.Value))) + "},\"objects\":[\n"
                + string.Join(",\n", objects) + "]}";
        }
    }
}
