/*
 * Tests that write small articy data files with ArticyData, boot MainScene on them, then drive the
 * story through SceneHandler. They click named HUD objects with Engine.Click and advance time with
 * Engine.RunFor, RunUntil and Frame. Each test calls Boot first, then starts a dialogue or changes
 * global variables, and checks HUD text, CanvasGroup alpha and variables. xUnit calls Dispose
 * after each test, so Kit.Shutdown clears the static engine state before the next Boot. Every test
 * ends by asserting that Engine.Exceptions is empty, so an exception thrown inside a frame fails
 * the test even when the visible state looks right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Articy.LanveNor;
using Articy.LanveNor.GlobalVariables;
using Articy.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Articy dialogues and the location's opening dialogue, played
/// from SceneHandler into the dialogue HUD of MainScene (MainScene.Dialogue.cs), on small data
/// files written by <see cref="ArticyData"/>. Handler ids are those of the generated
/// ArticyScriptFragments: condition 72 = Minigame.dea_limettaPassata, condition 181 =
/// Skills.Vertebra01_NERA_Skill_CarezzaPugno, instruction 180 = Indicatori.bullismopassivo += 1,
/// instruction 134 = SaluteMentale.Attuale += -1.
/// </summary>
public class DialogueTests : IDisposable
{
    /// <summary>
    /// These ids are passed as cond and instr to ArticyData.Line and Choice. They are written as
    /// the handlerId of the line's input pin (condition) and output pin (instruction), so they must
    /// match the generated fragments named in the class summary.
    /// </summary>
    private const uint CondLimetta = 72, CondSkillNera = 181, InstrBullismo = 180, InstrSalute = 134;

    /// <summary>
    /// Loads MainScene on the data file (its HUD listens to the variables of that file). A bare
    /// BackpackInventory is added when MainScene has none yet (SceneHandler.ContinueFlow calls it).
    /// </summary>
    private static void Boot(string json)
    {
        Kit.Boot(json, () =>
        {
            MainScene.Build();
            // The null check means the bare backpack is added only when MainScene.Build did not
            // already create one, so the scene never holds two.
            if (UnityEngine.Object.FindObjectOfType<BackpackInventory>() == null)
            {
                var backpack = new GameObject("Backpack").AddComponent<BackpackInventory>();
                backpack.maxInventorySlots = 0;
                backpack.mouseDragImage = new GameObject("MouseDragImage").AddComponent<Image>();
            }
        });
        Kit.ShowHud();
    }

    public void Dispose()
    {
        // Runs after every test, even a failed one, so the next test never sees this test's
        // objects or variables.
        Kit.Shutdown();
    }

    private static BaseGlobalVariables Vars => ArticyDatabase.DefaultGlobalVariables;

    /// <summary>
    /// The name must match exactly one HUD object carrying a TMP_Text; each test uses it on the
    /// HUD's named text objects.
    /// </summary>
    private static string Shown(string name) => GameObject.Find(name).GetComponent<TMPro.TMP_Text>().text;

    private static void Start(string dialogue)
    {
        // ArticyData writes each object's name as its technicalName, so tests pass the same name
        // given to Dialogue. The 0.2 seconds let the first line begin showing.
        MainScene.SceneHandler.ContinueFlow(ArticyDatabase.GetObject(dialogue));
        Engine.RunFor(0.2f);
    }

    /// <summary>Waits for the typewriter to finish the line, then clicks.</summary>
    private static void ClickWhenShown(string name)
    {
        // Requires activeInHierarchy, so an object under a hidden parent does not count. If the
        // object is still missing after 10 seconds, RunUntil returns false and the message names
        // it.
        Assert.True(Engine.RunUntil(() => GameObject.Find(name) != null && GameObject.Find(name).activeInHierarchy, 10f), name + " never showed");
        Assert.True(Engine.Click(name), "could not click " + name);
        Engine.RunFor(0.2f);
    }

    [Fact]
    public void ActorDialogueShowsLinesAndValidChoicesRunsInstructionsAndCloses()
    {
        // L1 offers three choices. C1 carries instruction 180, C3 carries condition 181, and "^D"
        // leaves by D's output pin, which ends the dialogue.
        Boot(new ArticyData()
            .Actor("Andrea", "Andrea")
            .Dialogue("D", "L1")
            .Line("L1", "Andrea", "Ciao, come stai?", "C1", "C2", "C3")
            .Choice("C1", "Andrea", "Choice_Soft", "Bene, grazie", "Sto bene.", new[] { "L3" }, instr: InstrBullismo)
            .Choice("C2", "Andrea", "Choice_Strong", "Lasciami stare", "Vattene.", new[] { "^D" })
            .Choice("C3", "Andrea", "Special_choice", "Pugno", "...", new[] { "^D" }, cond: CondSkillNera)
            .Line("L3", "Andrea", "A domani!", "^D")
            .Json());

        Start("D");
        Assert.Equal("ANDREA", Shown("NameText"));
        // Straight after Start the typewriter has not finished, so the full sentence is not shown
        // yet.
        Assert.NotEqual("Ciao, come stai?", Shown("DialogText"));
        Assert.True(Engine.Click("DialogBubble"));          // mid-line: shows the whole line
        Assert.Equal("Ciao, come stai?", Shown("DialogText"));
        // C1 is Choice_Soft and C2 is Choice_Strong, so both appear in the soft/strong widget.
        // Each shows its menu text, not its line text.
        Assert.True(MainScene.ChoicesUI.choiceWidgetSoftStrong.activeSelf);
        Assert.Equal("Bene, grazie", Shown("SoftChoiceText"));
        Assert.Equal("Lasciami stare", Shown("StrongChoiceText"));
        Assert.False(MainScene.ChoicesUI.specialBranchChoice.gameObject.activeSelf); // Skills condition false: hidden

        ClickWhenShown("SoftChoice");
        Assert.True(Engine.RunUntil(() => Shown("DialogText") == "Sto bene.", 10f));
        // While C1's own text is on screen its output-pin instruction has not run. It runs only
        // when the player steps forward past it, as the next assertion shows.
        Assert.Equal(0, Vars.GetVariableByString<int>("Indicatori.bullismopassivo"));
        ClickWhenShown("DialogueStepForwardButton");
        Assert.Equal(1, Vars.GetVariableByString<int>("Indicatori.bullismopassivo"));
        Assert.True(Engine.RunUntil(() => Shown("DialogText") == "A domani!", 10f));

        ClickWhenShown("DialogueStepForwardButton");
        // After "^D" the bubble hides and the flow player holds no current object.
        Assert.False(MainScene.PlayerUI.dialogBubble.gameObject.activeSelf);
        Assert.False(MainScene.SceneHandler.flowPlayer.CurrentObject.HasReference);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SpecialChoiceShowsWhenTheSkillIsOwned()
    {
        Boot(new ArticyData()
            .Actor("Andrea", "Andrea")
            .Dialogue("D", "L1")
            .Line("L1", "Andrea", "Allora?", "C2", "C3")
            .Choice("C2", "Andrea", "Choice_Strong", "Lasciami stare", "Vattene.", new[] { "^D" })
            .Choice("C3", "Andrea", "Special_choice", "Pugno", "Ecco!", new[] { "^D" }, cond: CondSkillNera)
            .Raw("Articy.LanveNor.SkillTemplate", "Skill01_CarezzaPugno", "\"mLocaKey_DisplayName\":\"Skill01_CarezzaPugno\",\"mTemplate\":{\"mSkillData\":{\"mVariabileSkill\":{\"rawScript\":\"Skills.Vertebra01_NERA_Skill_CarezzaPugno\"}}}")
            .Json());
        // Set before Start, so condition 181 on C3 is already true when the choices are built.
        Vars.SetVariableByString("Skills.Vertebra01_NERA_Skill_CarezzaPugno", true);

        Start("D");
        Assert.True(Engine.RunUntil(() => MainScene.ChoicesUI.specialBranchChoice.gameObject.activeInHierarchy, 10f));
        Assert.False(MainScene.ChoicesUI.softBranchChoice.gameObject.activeSelf);   // no soft choice in this set
        ClickWhenShown("SpecialChoice");
        Assert.True(Engine.RunUntil(() => Shown("DialogText") == "Ecco!", 10f));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void NarratorTutorialQuestAndPhoneAppLinesReachTheirControllers()
    {
        // Each speaker's display name routes its lines to a different controller: Narratore,
        // Tutorial, QuestUI, target, Cynerex and Telefono map to the Narrator, Tutorial, Quest,
        // TargetApp, CynerexApp and NewsApp HUDs checked below.
        Boot(new ArticyData()
            .Speaker("Narr", "Narratore").Speaker("Tut", "Tutorial").Speaker("Qst", "QuestUI")
            .Speaker("Tgt", "target").Speaker("Cyn", "Cynerex").Speaker("Tel", "Telefono")
            .Dialogue("D", "N1")
            .Line("N1", "Narr", "Era mattina.", "N2")
            .Line("N2", "Narr", "Faceva freddo.", "T1")
            .Line("T1", "Tut", "Clicca per muoverti.", "Q1")
            .Line("Q1", "Qst", "Trova Irene in corridoio.", new[] { "A1" }, type: "Articy.LanveNor.DialogoQuest",
                extra: "\"mLocaKey_MenuText\":\"Q1.Menu\",\"mTemplate\":{\"mQuestDialogProperties\":{\"mQuestState\":\"started\"}},", menu: "Cerca Irene")
            .Line("A1", "Tgt", "Bersaglio trovato.", "Y1")
            .Line("Y1", "Cyn", "Sincronizzazione.", "W1")
            .Line("W1", "Tel", "Notizia del giorno.", "^D")
            .Json());

        Start("D");
        Assert.Equal("Era mattina.", MainScene.NarratorUI.textBox.text);
        Assert.True(Engine.Click("NarratorText"));
        Assert.True(Engine.Click("NarratorText"));           // a double click steps once
        Assert.Equal("Faceva freddo.", MainScene.NarratorUI.textBox.text);
        Engine.RunFor(0.6f);
        ClickWhenShown("NarratorText");
        // Leaving the narrator for a tutorial speaker hides the narrator container.
        Assert.False(MainScene.NarratorUI.uiContainer.activeSelf);
        Assert.Equal("Clicca per muoverti.", MainScene.TutorialUI.textBox.text);
        Engine.RunFor(0.6f);
        ClickWhenShown("TutorialText");
        // A DialogoQuest line shows its menu text as the quest title and its line text as the
        // description.
        Assert.Equal("Cerca Irene", MainScene.QuestUI.titleTextBox.text);
        Assert.Equal("Trova Irene in corridoio.", MainScene.QuestUI.descriptionTextBox.text);
        CanvasGroup notice = MainScene.QuestUI.uiContainer.GetComponent<CanvasGroup>();
        Engine.RunFor(1f);
        // After one second the notice has faded fully in.
        Assert.Equal(1f, notice.alpha);
        ClickWhenShown("QuestUIButton");                    // the HUD toggle hides and shows the notice
        Engine.RunFor(0.5f);
        Assert.Equal(0f, notice.alpha);
        ClickWhenShown("QuestUIButton");
        Engine.RunFor(0.5f);
        ClickWhenShown("QuestDescription");
        Assert.Equal("Bersaglio trovato.", MainScene.TargetAppUI.textBox.text);
        Engine.RunFor(0.6f);
        ClickWhenShown("TargetText");
        Assert.Equal("Sincronizzazione.", MainScene.CynerexAppUI.textBox.text);
        // The news variables are set before the flow reaches the Telefono line. With two news
        // items and index 1, one NewsNext click moves the paging to "2 / 2".
        Vars.SetVariableByString("VariabiliAppTelefono.newsNumeroNotizie", 2);
        Vars.SetVariableByString("VariabiliAppTelefono.newsIndiceNotiziaAttuale", 1);
        Engine.RunFor(0.6f);
        ClickWhenShown("CynerexText");
        Assert.Equal("Notizia del giorno.", MainScene.NewsAppUI.textBox.text);
        ClickWhenShown("NewsNext");
        Assert.Equal("2 / 2", Shown("NewsPaging"));
        ClickWhenShown("NewsFine");                         // past the news read: the dialogue steps on
        Engine.RunFor(0.6f);
        Assert.False(MainScene.SceneHandler.flowPlayer.CurrentObject.HasReference);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TimetableGameEventsOpenAndCloseTheSheet()
    {
        Boot(new ArticyData()
            .Speaker("Narr", "Narratore")
            .Raw("Articy.LanveNor.OpenCloseUIGameEvent", "Apri", "\"mTemplate\":{\"mOpenCloseUI\":{\"mOpen\":true,\"mGameUI\":\"FoglioOrarioLezioni\"}}")
            .Raw("Articy.LanveNor.OpenCloseUIGameEvent", "Chiudi", "\"mTemplate\":{\"mOpenCloseUI\":{\"mOpen\":false,\"mGameUI\":\"FoglioOrarioLezioni\"}}")
            .Dialogue("D", "E1")
            .Line("E1", "Narr", "Ecco l'orario.", new[] { "E2" }, type: "Articy.LanveNor.DialogoNormaleFragment",
                extra: "\"mTemplate\":{\"mGameEventList\":{\"mGameEvents\":[{\"ref\":\"Apri\"}]}},")
            .Line("E2", "Narr", "Basta così.", new[] { "^D" }, type: "Articy.LanveNor.DialogoNormaleFragment",
                extra: "\"mTemplate\":{\"mGameEventList\":{\"mGameEvents\":[{\"ref\":\"Chiudi\"}]}},")
            .Json());
        // The sheet starts closed: not interactable before any game event runs.
        CanvasGroup sheet = MainScene.FoglioOrarioUI.panelFoglio;
        Assert.False(sheet.interactable);

        Start("D");
        Engine.RunFor(0.5f);
        // E1's game event "Apri" has mOpen true for FoglioOrarioLezioni, so entering E1 opens the
        // sheet.
        Assert.True(sheet.interactable);
        Assert.Equal(1f, sheet.alpha);
        Assert.True(MainScene.FoglioOrarioUI.tutorialPanel.activeSelf); // the symbol is not found yet

        // Steps through SceneHandler directly instead of clicking. Entering E2 runs "Chiudi",
        // whose mOpen false closes the sheet.
        MainScene.SceneHandler.DialogStepForward();
        Engine.RunFor(0.5f);
        Assert.False(sheet.interactable);
        Assert.Equal(0f, sheet.alpha);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void StoryStateHelpersFollowTheirVariablesAndConditions()
    {
        Boot(new ArticyData()
            .Raw("Articy.LanveNor.DisplayCondition", "Poster", "\"mTemplate\":{\"mDisplayCondition\":{\"mShowMeIf\":{\"handlerId\":" + CondLimetta + "}}}")
            .Json());

        // The Cynerex skill tree follows its variable; clock and mental-health bar (MainScene's HUD).
        CanvasGroup skilltree = MainScene.CynerexAppUI.showSkilltreeFeedback.canvasGroupTarget;
        // The skill tree's alpha follows cynerexShowSkilltree within a second of each change.
        Assert.Equal(0f, skilltree.alpha);
        Vars.SetVariableByString("VariabiliAppTelefono.cynerexShowSkilltree", true);
        Engine.RunFor(1f);
        Assert.Equal(1f, skilltree.alpha);
        Vars.SetVariableByString("VariabiliAppTelefono.cynerexShowSkilltree", false);
        Engine.RunFor(1f);
        Assert.Equal(0f, skilltree.alpha);
        // At the story's end the skill tree closes after the final message's five seconds.
        Vars.SetVariableByString("VariabiliAppTelefono.cynerexShowSkilltree", true);
        Vars.SetVariableByString("GameState.EndGame", true);
        // With EndGame set, the tree is still open at 4 seconds and closed by 6.
        Engine.RunFor(4f);
        Assert.Equal(1f, skilltree.alpha);
        Engine.RunFor(2f);
        Assert.Equal(0f, skilltree.alpha);
        // The sprite is picked from the variable's value without its extension: "sera.png" gives
        // the sprite "sera".
        Vars.SetVariableByString("GameState.orologio", "sera.png");
        Engine.Frame();
        Assert.Equal("sera", MainScene.Orologio.imgOrologio.sprite.name);
        Slider bar = MainScene.SaluteMentaleBar.GetComponent<Slider>();
        // The mental-health bar starts at 2 of a maximum of 3. Calling instruction 134 directly,
        // with no flow running, lowers it to 1.
        Assert.Equal(3f, bar.maxValue);
        Assert.Equal(2f, bar.value);
        new ArticyScriptInstruction { HandlerId = InstrSalute }.CallScript();
        Assert.Equal(1f, bar.value);
        Vars.SetVariableByString("SaluteMentale.Visibile", false);
        // Hiding follows SaluteMentale.Visibile immediately, with no frame run.
        Assert.False(bar.gameObject.activeSelf);

        // A location scene's helpers, linked as the scene would.
        GameObject host = new GameObject("Helpers");
        // The host stays inactive while its components are configured, so they first run with
        // their fields set when it is activated below.
        host.SetActive(false);
        var listener = host.AddComponent<BoolVariableListener>();
        listener.BoolVariable = "VariabiliAppTelefono.cynerexShowSkilltree";
        listener.asEvent = true;
        var seen = new List<string>();
        listener.onTrue = new UnityEvent();
        listener.onTrue.AddListener(() => seen.Add("true"));
        listener.onFalse = new UnityEvent();
        listener.onFalse.AddListener(() => seen.Add("false"));
        var setter = host.AddComponent<BoolVariableSetter>();
        setter.variable = "VariabiliAppTelefono.cynerexShowSkilltree";
        var condition = host.AddComponent<ArticyVariablesCondition>();
        // The single condition holds when Quest.QST_04_TornaDaIrene is at least 2.
        condition.conditions = new VariableConditionList
        {
            logicOperator = ArticyLogicOperator.AND,
            conditions = new List<VariableCondition>
            {
                new VariableCondition { name = "Quest.QST_04_TornaDaIrene", type = ArticyVariableType.Integer, conditionOperator = ArticyConditionOperator.GreaterThanEqual, number = 2 }
            }
        };
        var results = new List<bool>();
        condition.OnConditionEvaluated = new UnityEvent<bool>();
        condition.OnConditionEvaluated.AddListener(results.Add);
        GameObject poster = new GameObject("Poster");
        poster.SetActive(false);
        poster.AddComponent<SpriteRenderer>();
        // Links the poster to the DisplayCondition "Poster", whose mShowMeIf is condition 72
        // (false at this point), so SceneImageElement keeps its SpriteRenderer disabled.
        poster.AddComponent<ArticyReference>().SetObject(ArticyDatabase.GetObject("Poster"));
        poster.AddComponent<SceneImageElement>();
        host.SetActive(true);
        poster.SetActive(true);
        Engine.Frame();
        Assert.False(poster.GetComponent<SpriteRenderer>().enabled);

        // The setter raises the one-shot listener, which puts the variable back to false.
        setter.SetVariable(true);
        // Exactly one "true" and no "false": the listener's reset of the variable to false does
        // not raise onFalse.
        Assert.Equal(new[] { "true" }, seen);
        Assert.False(Vars.GetVariableByString<bool>("VariabiliAppTelefono.cynerexShowSkilltree"));
        Vars.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
        // The condition was first evaluated false when the host was activated, then true once the
        // quest reached 2. Distinct keeps that order, and the latest result is true.
        Assert.Equal(new[] { false, true }, results.Distinct());
        Assert.True(results.Last());

        Vars.SetVariableByString("Minigame.dea_limettaPassata", true);
        Engine.Frame();
        // Condition 72 now holds, and after one frame the poster's renderer is enabled.
        Assert.True(poster.GetComponent<SpriteRenderer>().enabled);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void LocationStartsItsOpeningDialogueAfterTheTransitionInWhenItsConditionHolds()
    {
        // The location's settings name D as its initial dialogue, guarded by condition 72.
        Boot(new ArticyData()
            .Speaker("Narr", "Narratore")
            .Dialogue("D", "N1")
            .Line("N1", "Narr", "Benvenuto.", "^D")
            .Raw("Articy.LanveNor.LocationSettings", "Loc_Prova", "\"mTemplate\":{\"mLocationSettings\":{\"mInitialDialog\":{\"ref\":\"D\"},\"mInitialDialogCondition\":{\"handlerId\":" + CondLimetta + "}}}")
            .Json());
        GameObject location = new GameObject("Loc_Prova");
        // The location object stays inactive until ArticyLocation points at Loc_Prova and
        // GameLocation is added.
        location.SetActive(false);
        location.AddComponent<ArticyLocation>().location = Kit.Ref("Loc_Prova");
        location.AddComponent<GameLocation>();
        location.SetActive(true);
        Engine.Frame();

        MainScene.Transition.TransitionIn();
        Engine.RunFor(2f);
        // The transition ran, but condition 72 was false, so no dialogue started.
        Assert.False(MainScene.SceneHandler.flowPlayer.CurrentObject.HasReference); // condition false

        Vars.SetVariableByString("Minigame.dea_limettaPassata", true);
        Engine.RunFor(0.5f);
        // Making the condition true starts nothing by itself; the opening dialogue waits for the
        // next TransitionIn.
        Assert.False(MainScene.SceneHandler.flowPlayer.CurrentObject.HasReference); // not before the transition
        MainScene.Transition.TransitionIn();
        Engine.RunFor(2f);
        // After the second transition, with the condition true, D's first line reaches the
        // narrator.
        Assert.Equal("Benvenuto.", MainScene.NarratorUI.textBox.text);
        Assert.Empty(Engine.Exceptions);
    }
}
