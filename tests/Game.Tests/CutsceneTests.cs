/*
 * End-to-end tests that boot the game, drive it with clicks, frames and PubSub messages, and check
 * the results in Articy global variables, scene objects and feedback players. xUnit builds a new
 * instance for each test, so every test starts from a fresh boot and ends with a shutdown. The
 * first test builds a location scene through a registration callback and follows the opening
 * dialogue through the cutscene into the end dialogue shown by the HUD. The other tests cover the
 * headphones item, the music playlist and button sounds, the test scene menu, and a location
 * loaded on its own that brings MainScene in beside it.
 */
using System;
using System.Collections.Generic;
using Articy.Unity;
using MoreMountains.Feedbacks;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.U2D.Animation;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The opening cutscene, headphones, music and button sounds, the test
/// scene menu and the location presets, each through the project's classes as MainScene and the
/// location scenes join them.
/// </summary>
public class CutsceneTests : IDisposable
{
    // Opening dialogue: DlgIntro -> F1 (starts cutscene "Intro") -> F2 -> end. End dialogue: DlgFine -> FF.
    private static readonly string Data = new ArticyData()
        .Raw("Articy.LanveNor.StartCutsceneGameEvent", "EV", "\"mTemplate\":{\"mCutsceneName\":{\"mCutsceneName\":\"Intro\"}}")
        .Dialogue("DlgIntro", "F1")
        .Line("F1", null, "Era una notte buia", new[] { "F2" }, type: "Articy.LanveNor.DialogoNormaleFragment",
            extra: "\"mTemplate\":{\"mGameEventList\":{\"mGameEvents\":[{\"ref\":\"EV\"}]}},")
        .Line("F2", null, "Poi venne il giorno", "^DlgIntro")
        .Dialogue("DlgFine", "FF")
        .Line("FF", "Chr_Andrea", "Fine", "^DlgFine")
        .Json();

    /// <summary>
    /// Runs before each test; paired with Dispose below, it keeps the engine's static state from
    /// one test out of the next.
    /// </summary>
    public CutsceneTests()
    {
        Kit.Boot();
    }

    public void Dispose()
    {
        Kit.Shutdown();
    }

    /// <summary>A feedback that counts the plays of the player it is in.</summary>
    [Fact]
    public void OpeningCutscenePlaysItsDialogueThenHandsBackToTheSceneAtTheEndDialogue()
    {
        // The data must be in use before the scene loads, because the callback resolves DlgIntro
        // and DlgFine through Kit.Ref.
        Kit.UseData(Data);
        // Both stay null until ChangeScene loads Loc_Intro and runs the callback, which is why the
        // RunUntil condition checks handler != null first.
        CutsceneInizialeDialogHandler handler = null;
        PlayableDirector director = null;
        SceneManager.RegisterScene("Loc_Intro", () =>
        {
            GameObject cutscene = Kit.Go("CutsceneIntro");
            director = cutscene.AddComponent<PlayableDirector>();
            director.playableAsset = ScriptableObject.CreateInstance<PlayableAsset>();
            // The asset's name "Intro" matches the mCutsceneName of event EV, which F1 raises to
            // start this director.
            director.playableAsset.name = "Intro";
            CutsceneFragment fragment = cutscene.AddComponent<CutsceneFragment>();
            fragment.director = director;

            GameObject box = new GameObject("CutsceneDialog", typeof(RectTransform));
            box.AddComponent<ArticyFlowPlayer>();
            // dialogToPlay opens the cutscene; endCutsceneDialogToPlay is the dialogue the scene's
            // own flow player is expected to reach afterwards (FF, checked further down).
            handler = box.AddComponent<CutsceneInizialeDialogHandler>();
            handler.dialogToPlay = Kit.Ref("DlgIntro");
            handler.endCutsceneDialogToPlay = Kit.Ref("DlgFine");
            handler.cutsceneRef = fragment;
            GameObject text = new GameObject("CutsceneText", typeof(RectTransform));
            text.transform.SetParent(box.transform, false);
            // The assertions read this TextMeshProUGUI; the text animator sits beside it on the
            // same object.
            handler.textBox = text.AddComponent<TextMeshProUGUI>();
            text.AddComponent<TextAnimatorTextMeshPro>();
        });

        // Each PSMShowHidePlayerUI message adds its show flag, so the last entry is the HUD's
        // latest state: false while the cutscene runs, true after it ends.
        var hud = new List<bool>();
        Kit.Listen(Kit.Go("HudSpia"), "PSMShowHidePlayerUI", m => hud.Add(((PSMShowHidePlayerUI)m).show));
        // RunUntil then advances frames for up to 10 seconds until the handler exists and shows
        // F1's text.
        GameManager.Instance.ChangeScene(NomiLocation.StartScreen, "Loc_Intro");
        Assert.True(Engine.RunUntil(() => handler != null && handler.textBox.text == "Era una notte buia", 10f));
        Assert.Equal(PlayState.Playing, director.state);    // F1's StartCutsceneGameEvent played the timeline
        Assert.False(hud[hud.Count - 1]);

        // The animation state decides what a click does: while the text is still animating (false)
        // the click only completes it, and once it is finished (true) the next click steps from F1
        // to F2.
        PubSub.Publish(PSMTextAnimationState.Create(null, false));
        Assert.True(Engine.Click("CutsceneDialog"));        // completes the text: no step
        Assert.Equal("Era una notte buia", handler.textBox.text);
        PubSub.Publish(PSMTextAnimationState.Create(null, true));
        Assert.True(Engine.Click("CutsceneDialog"));
        Assert.Equal("Poi venne il giorno", handler.textBox.text);

        // The pause message steps on from F2, whose output leaves DlgIntro through its output pin
        // (^DlgIntro), so after one frame the text box is empty.
        PubSub.Publish(new CutscenePausedMessage());        // the timeline's pause signal steps on
        Engine.Frame();
        Assert.Equal(string.Empty, handler.textBox.text);

        // Stopping the director ends the timeline: after a frame the HUD shows again, the cutscene
        // object is gone and the scene flow sits on FF.
        director.Stop();                                    // the timeline ends
        Engine.Frame();
        Assert.True(hud[hud.Count - 1]);
        Assert.Null(GameObject.Find("CutsceneIntro"));
        // This is the flow player on the scene handler, not the one on the cutscene's dialogue
        // box.
        ArticyFlowPlayer sceneFlow = GameManager.Instance.GetSceneHandler().GetComponent<ArticyFlowPlayer>();
        Assert.Equal("FF", ((ArticyObject)sceneFlow.CurrentObject.GetObject()).TechnicalName);
        // The HUD started at boot, so the actor line is typed and its step button ends the dialogue.
        Engine.RunFor(1f);
        // After a second of run time the bubble shows FF's text; a click on the step button ends
        // the flow, so CurrentObject has no reference.
        Assert.True(MainScene.PlayerUI.dialogBubble.gameObject.activeInHierarchy);
        Assert.Equal("Fine", MainScene.PlayerUI.textboxDialog.text);
        Assert.True(Engine.Click("DialogueStepForwardButton"));
        Engine.Frame();
        Assert.False(sceneFlow.CurrentObject.HasReference);
        // Every test ends by asserting that no exception was recorded during the run.
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// Boots again with its own data: a headphones item bound through script handler 413 and an
    /// actor that carries it as the secondary item.
    /// </summary>
    [Fact]
    public void TheStoryAndTheHudItemPutTheHeadphonesOnAndOffWithMusicSoundsAndSprites()
    {
        // Andrea's secondary item is the headphones, bound to Inventario.cuffie (script handler 413).
        Kit.Boot(new ArticyData()
            .Raw("Articy.Unity.Asset", "Img_Cuffie", "\"mAssetRef\":\"Items/cuffie\"")
            .Item("Itm_Cuffie", "Img_Cuffie", "SecondarySlot", false, 413, "Inventario.cuffie")
            .Raw("Articy.LanveNor.Actor", "Chr_Andrea", "\"mLocaKey_DisplayName\":\"Andrea\",\"mTemplate\":{\"mActorData\":{"
                + "\"mNeutralActorImage\":{\"ref\":\"Img_Cuffie\"},\"mSecondaryItem\":{\"ref\":\"Itm_Cuffie\"}}}")
            .Json());
        Kit.ShowHud();
        SpriteLibrary library = MainScene.Player.GetComponent<SpriteLibrary>();
        ChangeSpriteLibraryHandler sprites = MainScene.Player.GetComponent<ChangeSpriteLibraryHandler>();
        CuffieManager cuffie = UnityEngine.Object.FindObjectOfType<CuffieManager>(true);
        BackgroundMusicHandler music = UnityEngine.Object.FindObjectOfType<BackgroundMusicHandler>(true);
        MMF_Playlist playlist = music.mainMusic.GetFeedbackOfType<MMF_Playlist>();
        MusicaCuffieHandler voices = UnityEngine.Object.FindObjectOfType<MusicaCuffieHandler>(true);
        // The counters join the feedback lists of the source sound and the notification, so each
        // records how often its player plays.
        PlayCounter sorgente = new PlayCounter(), notifica = new PlayCounter();
        cuffie.sfxSorgenteAudio.FeedbacksList.Add(sorgente);
        cuffie.notificaCuffie.FeedbacksList.Add(notifica);
        // The actor UI is reset only after the item variable is set, before any click on the
        // item's button.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
        MainScene.PlayerActor.ResetActorUIToSelected();
        // Paolo's part of the story: QST_05 done, QST_06 not started.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
        // The quest values select the inner voice: with QST_05 at 2 the headphones play playlist
        // track 3, and with QST_05 at 0 (further down) they play the crying feedback instead.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 0);

        // The click is accepted, but while cuffieInteragibili is unset nothing is worn and the
        // Base library stays.
        Assert.True(Engine.Click("ItemUI_Itm_Cuffie"));    // not wearable yet
        Assert.False(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.Same(sprites.assetList[SpriteLibraryName.Base], library.spriteLibraryAsset);

        // cuffieNotifica plays the notification once on the next frame; cuffieInteragibili lets
        // the following click put the headphones on.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieNotifica", true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieInteragibili", true);
        Engine.Frame();
        Assert.Equal(1, notifica.plays);
        // Putting them on sets the variable, switches to the CuffieOn library and the headphone
        // audio snapshot, plays the source sound once and makes track 3 the last song played.
        Assert.True(Engine.Click("ItemUI_Itm_Cuffie"));
        Assert.True(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.Same(sprites.assetList[SpriteLibraryName.CuffieOn], library.spriteLibraryAsset);
        Assert.Same(cuffie.withHeadphoneSFX, Engine.AudioSnapshot);
        Assert.Equal(1, sorgente.plays);                    // the source's sound starts with the headphones on
        Assert.Equal(3, playlist.PlayedSongs[playlist.PlayedSongs.Count - 1]);

        // A second click reverses all of it: variable false, Base library, snapshot without
        // headphones.
        Assert.True(Engine.Click("ItemUI_Itm_Cuffie"));
        Assert.False(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.Same(sprites.assetList[SpriteLibraryName.Base], library.spriteLibraryAsset);
        Assert.Same(cuffie.withoutHeadphoneSFX, Engine.AudioSnapshot);

        // Dea's part: the inner voice is her crying feedback, not a track.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 0);
        // The song count is taken before the click, so an unchanged count afterwards shows that no
        // track played and only the crying feedback did.
        int songs = playlist.PlayedSongs.Count;
        Assert.True(Engine.Click("ItemUI_Itm_Cuffie"));
        Assert.True(voices.piantoDeaFeedback.IsPlaying);
        Assert.Equal(songs, playlist.PlayedSongs.Count);

        // The story takes them off.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.disequipaggiaCuffie", true);
        // The story's request is handled at once: the headphones come off and the request variable
        // is cleared, with no frame run in between.
        Assert.False(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.False(Kit.Var<bool>("GameState.disequipaggiaCuffie"));
        Assert.Same(sprites.assetList[SpriteLibraryName.Base], library.spriteLibraryAsset);

        // With cuffieInteragibili back to false, a click leaves them off.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieInteragibili", false);
        Assert.True(Engine.Click("ItemUI_Itm_Cuffie"));
        Assert.False(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BackgroundMusicSelectsThePlaylistTrackAndButtonsPlayTheirSounds()
    {
        BackgroundMusicHandler music = UnityEngine.Object.FindObjectOfType<BackgroundMusicHandler>(true);
        MMF_Playlist playlist = music.mainMusic.GetFeedbackOfType<MMF_Playlist>();

        // changeMain with index 6 makes 6 the main track; a publish without changeMain replays the
        // main track and ignores index 2, so the last two songs are 6 and 6.
        Kit.Publish(new PlayBackgroundMusic() { changeMain = true, index = 6 });
        Kit.Publish(new PlayBackgroundMusic() { changeMain = false, index = 2 });   // replays the main track
        Assert.Equal(6, music.currentMainMusic);
        Assert.Equal(new[] { 6, 6 }, playlist.PlayedSongs.GetRange(playlist.PlayedSongs.Count - 2, 2).ToArray());

        // The start screen's buttons carry ButtonSounds; MainScene's players play them.
        PlayCounter click = new PlayCounter(), hover = new PlayCounter();
        // The click on ApriTestScene plays the click sound once; the first hover plays once, and
        // the hover after interactable is cleared plays nothing, giving (1, 1).
        MainScene.ClickSound.FeedbacksList.Add(click);
        MainScene.HoverSound.FeedbacksList.Add(hover);
        Assert.True(Engine.Click("ApriTestScene"));
        Button button = GameObject.Find("ApriTestScene").GetComponent<Button>();
        ButtonSounds buttonSounds = button.GetComponent<ButtonSounds>();
        buttonSounds.OnPointerEnter(null);
        button.interactable = false;
        buttonSounds.OnPointerEnter(null);                  // a disabled button stays silent
        Assert.Equal((1, 1), (click.plays, hover.plays));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TestSceneMenuHasOneButtonPerQuestAndAButtonSetsItsCheckpointAndChangesScene()
    {
        // Passing true also finds inactive objects, since the menu panel starts hidden.
        TestSceneHandler menu = UnityEngine.Object.FindObjectOfType<TestSceneHandler>(true);
        Assert.NotNull(menu);
        // Counts the global variables whose keys start with "Quest"; the menu must hold exactly
        // one TestSceneButton per such variable, inactive children included.
        int quests = 0;
        foreach (string key in ArticyDatabase.DefaultGlobalVariables.Variables.Keys)
        {
            if (key.StartsWith("Quest")) quests++;
        }
        TestSceneButton[] buttons = menu.buttonPanel.GetComponentsInChildren<TestSceneButton>(true);
        Assert.Equal(quests, buttons.Length);
        Assert.False(menu.testSceneMenuPanel.activeSelf);

        // The open and close buttons toggle the panel, which is opened again for the click on a
        // quest button.
        Assert.True(Engine.Click("ApriTestScene"));
        Assert.True(menu.testSceneMenuPanel.activeSelf);
        Assert.True(Engine.Click("ChiudiTestScene"));
        Assert.False(menu.testSceneMenuPanel.activeSelf);
        Assert.True(Engine.Click("ApriTestScene"));

        TestSceneButton segreteria = Array.Find(buttons, b => b.QuestName == "QST_05_TrovaSgabuzzino");
        Assert.Equal("QST_05_TrovaSgabuzzino", segreteria.GetComponentInChildren<TextMeshProUGUI>().text);
        // The QST_05 button sets its checkpoint: QST_04 at 2, previous location Segreteria,
        // current location Corridoio; within 10 seconds Corridoio is loaded and StartScreen is
        // unloaded.
        Assert.True(Engine.Click(segreteria.gameObject));
        Assert.Equal(2, Kit.Var<int>("Quest.QST_04_TornaDaIrene"));
        Assert.Equal(NomiLocation.Segreteria, Kit.Var<string>("GameState.prevLocation"));
        Assert.Equal(NomiLocation.Corridoio, Kit.Var<string>("GameState.currentLocation"));
        Assert.True(Engine.RunUntil(() => SceneManager.GetSceneByName(NomiLocation.Corridoio).isLoaded
                                          && !SceneManager.GetSceneByName(NomiLocation.StartScreen).isLoaded, 10f));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void LocationOpenedOnItsOwnLoadsMainSceneBesideItAndAppliesItsPreset()
    {
        // A new install with the shipped data, then Segreteria loaded directly with only a
        // SceneSettings object in it.
        Kit.NewInstall();
        Kit.UseShippedData();
        Kit.RegisterMainScene();
        SceneManager.RegisterScene(NomiLocation.Segreteria, () => Kit.Go("SceneSettings").AddComponent<SceneSettings>());
        SceneManager.LoadScene(NomiLocation.Segreteria);
        Assert.Equal(NomiLocation.Segreteria, SceneManager.GetActiveScene().name);

        // Within 5 seconds MainScene becomes the active scene while Segreteria stays loaded, and
        // Segreteria's preset has set the quest and location variables.
        Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().name == "MainScene", 5f));
        Assert.True(SceneManager.GetSceneByName(NomiLocation.Segreteria).isLoaded);
        Assert.NotNull(GameManager.Instance);
        Assert.Equal(2, Kit.Var<int>("Quest.QST_03_TrovaSegreteria"));
        Assert.Equal(1, Kit.Var<int>("Quest.QST_04_TornaDaIrene"));
        Assert.Equal(NomiLocation.Segreteria, Kit.Var<string>("GameState.currentLocation"));
        Assert.Equal(NomiLocation.Segreteria, ArticyDatabase.GetObject<Articy.LanveNor.Location>(NomiLocation.Segreteria)?.TechnicalName);
        Assert.Empty(Engine.Exceptions);
    }
}
