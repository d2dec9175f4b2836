using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Articy.Unity;
using MoreMountains.Feedbacks;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.U2D.Animation;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 2, 14, 39, 40 and 45: the opening cutscene, headphones, music and button sounds, the test
/// scene menu and the location presets, each through the project's classes as MainScene and the
/// location scenes join them.
/// </summary>
public class CutsceneTests : IDisposable
{
    // Opening dialogue: DlgIntro -> F1 (starts cutscene "Intro") -> F2 -> end. End dialogue: DlgFine -> FF.
    private const string Data = @"{""localization"":{""intro.1"":""Era una notte buia"",""intro.2"":""Poi venne il giorno"",""fine.1"":""Fine""},""objects"":[
 {""type"":""Articy.LanveNor.StartCutsceneGameEvent"",""id"":""0x90"",""technicalName"":""EV"",""fields"":{""mTemplate"":{""mCutsceneName"":{""mCutsceneName"":""Intro""}}}},
 {""type"":""Articy.LanveNor.Dialogue"",""id"":""0x10"",""technicalName"":""DlgIntro"",""fields"":{
   ""mInputPins"":[{""mId"":""0x11"",""mOwner"":""0x10"",""mConnections"":[{""mTarget"":{""ref"":""0x20""},""mTargetPin"":""0x21""}]}],
   ""mOutputPins"":[{""mId"":""0x12"",""mOwner"":""0x10""}]}},
 {""type"":""Articy.LanveNor.DialogoNormaleFragment"",""id"":""0x20"",""technicalName"":""F1"",""fields"":{
   ""mLocaKey_Text"":""intro.1"",""mTemplate"":{""mGameEventList"":{""mGameEvents"":[{""ref"":""EV""}]}},
   ""mInputPins"":[{""mId"":""0x21"",""mOwner"":""0x20""}],
   ""mOutputPins"":[{""mId"":""0x22"",""mOwner"":""0x20"",""mConnections"":[{""mTarget"":{""ref"":""0x30""},""mTargetPin"":""0x31""}]}]}},
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x30"",""technicalName"":""F2"",""fields"":{
   ""mLocaKey_Text"":""intro.2"",
   ""mInputPins"":[{""mId"":""0x31"",""mOwner"":""0x30""}],
   ""mOutputPins"":[{""mId"":""0x32"",""mOwner"":""0x30"",""mConnections"":[{""mTarget"":{""ref"":""0x10""},""mTargetPin"":""0x12""}]}]}},
 {""type"":""Articy.LanveNor.Dialogue"",""id"":""0x40"",""technicalName"":""DlgFine"",""fields"":{
   ""mInputPins"":[{""mId"":""0x41"",""mOwner"":""0x40"",""mConnections"":[{""mTarget"":{""ref"":""0x50""},""mTargetPin"":""0x51""}]}],
   ""mOutputPins"":[{""mId"":""0x42"",""mOwner"":""0x40""}]}},
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x50"",""technicalName"":""FF"",""fields"":{
   ""mLocaKey_Text"":""fine.1"",
   ""mInputPins"":[{""mId"":""0x51"",""mOwner"":""0x50""}],
   ""mOutputPins"":[{""mId"":""0x52"",""mOwner"":""0x50"",""mConnections"":[{""mTarget"":{""ref"":""0x40""},""mTargetPin"":""0x42""}]}]}}
]}";

    public CutsceneTests()
    {
        Kit.Boot();
    }

    public void Dispose()
    {
        Kit.Shutdown();
    }

    [Fact]
    public void OpeningCutscenePlaysItsDialogueThenHandsBackToTheSceneAtTheEndDialogue()
    {
        Kit.UseData(Data);
        CutsceneInizialeDialogHandler handler = null;
        PlayableDirector director = null;
        SceneManager.RegisterScene("Loc_Intro", () =>
        {
            GameObject cutscene = Kit.Go("CutsceneIntro");
            director = cutscene.AddComponent<PlayableDirector>();
            director.playableAsset = ScriptableObject.CreateInstance<PlayableAsset>();
            director.playableAsset.name = "Intro";
            CutsceneFragment fragment = cutscene.AddComponent<CutsceneFragment>();
            fragment.director = director;

            GameObject box = new GameObject("CutsceneDialog", typeof(RectTransform));
            box.AddComponent<ArticyFlowPlayer>();
            handler = box.AddComponent<CutsceneInizialeDialogHandler>();
            handler.dialogToPlay = Kit.Ref("DlgIntro");
            handler.endCutsceneDialogToPlay = Kit.Ref("DlgFine");
            handler.cutsceneRef = fragment;
            GameObject text = new GameObject("CutsceneText", typeof(RectTransform));
            text.transform.SetParent(box.transform, false);
            handler.textBox = text.AddComponent<TextMeshProUGUI>();
            text.AddComponent<TextAnimatorTextMeshPro>();
            // The scene's listener for the text animator's state (the handler only subscribes to
            // the cutscene messages itself).
            Kit.Listen(box, "PSMTextAnimationState", handler.OnPublish);
        });

        var hud = new List<bool>();
        Kit.Listen(Kit.Go("HudSpia"), "PSMShowHidePlayerUI", m => hud.Add(((PSMShowHidePlayerUI)m).show));
        GameManager.Instance.ChangeScene(NomiLocation.StartScreen, "Loc_Intro");
        Assert.True(Engine.RunUntil(() => handler != null && handler.textBox.text == "Era una notte buia", 10f));
        Assert.Equal(PlayState.Playing, director.state);    // F1's StartCutsceneGameEvent played the timeline
        Assert.False(hud[hud.Count - 1]);

        PubSub.Publish(PSMTextAnimationState.Create(null, false));
        Assert.True(Engine.Click("CutsceneDialog"));        // completes the text: no step
        Assert.Equal("Era una notte buia", handler.textBox.text);
        PubSub.Publish(PSMTextAnimationState.Create(null, true));
        Assert.True(Engine.Click("CutsceneDialog"));
        Assert.Equal("Poi venne il giorno", handler.textBox.text);

        PubSub.Publish(new CutscenePausedMessage());        // the timeline's pause signal steps on
        Engine.Frame();
        Assert.Equal(string.Empty, handler.textBox.text);

        director.Stop();                                    // the timeline ends
        Engine.Frame();
        Assert.True(hud[hud.Count - 1]);
        Assert.Null(GameObject.Find("CutsceneIntro"));
        ArticyFlowPlayer sceneFlow = GameManager.Instance.GetSceneHandler().GetComponent<ArticyFlowPlayer>();
        Assert.Equal("FF", ((ArticyObject)sceneFlow.CurrentObject.GetObject()).TechnicalName);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void HeadphonesFlipStateVariableMusicAndSprites()
    {
        GameObject player = Kit.Go("Andrea");
        player.SetActive(false);
        SpriteLibrary library = player.AddComponent<SpriteLibrary>();
        ChangeSpriteLibraryHandler sprites = player.AddComponent<ChangeSpriteLibraryHandler>();
        sprites.library = library;
        sprites.assetList = new List<SpriteLibraryAsset> { ScriptableObject.CreateInstance<SpriteLibraryAsset>(), ScriptableObject.CreateInstance<SpriteLibraryAsset>() };
        ChangeSpriteLibraryHandlerPubSub swap = player.AddComponent<ChangeSpriteLibraryHandlerPubSub>();
        Kit.Listen(player, "CuffieInterazione", swap.HandlePubSubMessage);
        player.SetActive(true);
        Engine.Frame();

        CuffieManager cuffie = UnityEngine.Object.FindObjectOfType<CuffieManager>(true);
        BackgroundMusicHandler music = UnityEngine.Object.FindObjectOfType<BackgroundMusicHandler>(true);
        MMF_Playlist playlist = music.mainMusic.GetFeedbackOfType<MMF_Playlist>();
        MusicaCuffieHandler voices = UnityEngine.Object.FindObjectOfType<MusicaCuffieHandler>(true);
        cuffie.SetCanInteract(true);
        // Paolo's part of the story: QST_05 done, QST_06 not started.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 0);

        cuffie.Interact();
        Assert.True(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.Same(sprites.assetList[SpriteLibraryName.CuffieOn], library.spriteLibraryAsset);
        Assert.Same(cuffie.withHeadphoneSFX, Engine.AudioSnapshot);
        Assert.Equal(3, playlist.PlayedSongs[playlist.PlayedSongs.Count - 1]);

        cuffie.Interact();
        Assert.False(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.Same(sprites.assetList[SpriteLibraryName.Base], library.spriteLibraryAsset);
        Assert.Same(cuffie.withoutHeadphoneSFX, Engine.AudioSnapshot);

        // Dea's part: the inner voice is her crying feedback, not a track.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 0);
        int songs = playlist.PlayedSongs.Count;
        cuffie.Interact();
        Assert.True(voices.piantoDeaFeedback.IsPlaying);
        Assert.Equal(songs, playlist.PlayedSongs.Count);

        cuffie.SetCanInteract(false);
        cuffie.Interact();
        Assert.True(Kit.Var<bool>("GameState.cuffieIndossate"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BackgroundMusicSelectsThePlaylistTrackAndButtonSoundsPublish()
    {
        BackgroundMusicHandler music = UnityEngine.Object.FindObjectOfType<BackgroundMusicHandler>(true);
        MMF_Playlist playlist = music.mainMusic.GetFeedbackOfType<MMF_Playlist>();

        Kit.Publish(new PlayBackgroundMusic() { changeMain = true, index = 6 });
        Kit.Publish(new PlayBackgroundMusic() { changeMain = false, index = 2 });   // replays the main track
        Assert.Equal(6, music.currentMainMusic);
        Assert.Equal(new[] { 6, 6 }, playlist.PlayedSongs.GetRange(playlist.PlayedSongs.Count - 2, 2).ToArray());

        var sounds = new List<string>();
        Kit.Listen(Kit.Go("Sfx"), "ClickButtonSound", m => sounds.Add("click"));
        Kit.Listen(Kit.Go("SfxHover"), "HoverButtonSound", m => sounds.Add("hover"));
        GameObject go = Kit.Go("Pulsante");
        Button button = go.AddComponent<Button>();
        ButtonSounds buttonSounds = go.AddComponent<ButtonSounds>();
        Assert.True(Engine.Click("Pulsante"));
        buttonSounds.OnPointerEnter(null);
        button.interactable = false;
        buttonSounds.OnPointerEnter(null);                  // a disabled button stays silent
        Assert.Equal(new[] { "click", "hover" }, sounds);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TestSceneMenuHasOneButtonPerQuestAndAButtonSetsItsCheckpointAndChangesScene()
    {
        TestSceneHandler menu = UnityEngine.Object.FindObjectOfType<TestSceneHandler>(true);
        Assert.NotNull(menu);
        int quests = 0;
        foreach (string key in ArticyDatabase.DefaultGlobalVariables.Variables.Keys)
        {
            if (key.StartsWith("Quest")) quests++;
        }
        TestSceneButton[] buttons = menu.buttonPanel.GetComponentsInChildren<TestSceneButton>(true);
        Assert.Equal(quests, buttons.Length);
        Assert.False(menu.testSceneMenuPanel.activeSelf);

        Kit.Publish(new OpenTestSceneMenu() { opening = true });
        Assert.True(menu.testSceneMenuPanel.activeSelf);

        TestSceneButton segreteria = Array.Find(buttons, b => b.QuestName == "QST_05_TrovaSgabuzzino");
        Assert.Equal("QST_05_TrovaSgabuzzino", segreteria.GetComponentInChildren<TextMeshProUGUI>().text);
        segreteria.gameObject.name = "TestQST05";
        Assert.True(Engine.Click("TestQST05"));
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
        Kit.Shutdown();
        Kit.UseShippedData();
        Kit.RegisterMainScene();
        SceneManager.RegisterScene(NomiLocation.Segreteria, () => Kit.Go("SceneSettings").AddComponent<SceneSettings>());
        SceneManager.LoadScene(NomiLocation.Segreteria);
        Assert.Equal(NomiLocation.Segreteria, SceneManager.GetActiveScene().name);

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

/// <summary>
/// Shared set-up of CutsceneTests and MinigameTests: MainScene up, inspector-style links, and
/// readers of private state.
/// </summary>
internal static class Kit
{
    private static string dataFile;

    /// <summary>Fresh engine and articy state with MainScene loaded and started.</summary>
    public static void Boot()
    {
        Shutdown();
        RegisterMainScene();
        SceneManager.LoadScene("MainScene");
        Engine.RunFor(0.5f);
    }

    /// <summary>Registers the scenes the start knows (MainScene, Loc_StartScreen, ...).</summary>
    public static void RegisterMainScene()
    {
        Program.RegisterScenes();
    }

    /// <summary>Drops every object, scene and articy state.</summary>
    public static void Shutdown()
    {
        Engine.Reset(clearScenes: true);
        Environment.SetEnvironmentVariable("ARTICY_DATA", null);
        ArticyDatabase.Reset();
        Cursor.visible = true;
        if (dataFile != null)
        {
            File.Delete(dataFile);
            dataFile = null;
        }
    }

    /// <summary>Uses the given articy data file.</summary>
    public static void UseData(string json)
    {
        dataFile = Path.Combine(Path.GetTempPath(), "articy-cutscene-" + Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(dataFile, json);
        Environment.SetEnvironmentVariable("ARTICY_DATA", dataFile);
        ArticyDatabase.Reset();
    }

    /// <summary>Uses the articy data file the start ships (Player/articy-data.json).</summary>
    public static void UseShippedData([System.Runtime.CompilerServices.CallerFilePath] string thisFile = "")
    {
        string file = Path.Combine(Path.GetDirectoryName(thisFile), "..", "..", "Player", "articy-data.json");
        Environment.SetEnvironmentVariable("ARTICY_DATA", Path.GetFullPath(file));
        ArticyDatabase.Reset();
    }

    public static ArticyRef Ref(string technicalName)
    {
        var r = new ArticyRef();
        r.SetObject(ArticyDatabase.GetObject(technicalName));
        return r;
    }

    public static GameObject Go(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    public static RectTransform Rect(string name, Transform parent, Vector3 position)
    {
        var go = new GameObject(name, typeof(RectTransform));
        if (parent != null) go.transform.SetParent(parent, false);
        go.transform.position = position;
        return (RectTransform)go.transform;
    }

    public static Transform Canvas()
    {
        GameObject go = new GameObject("MinigameCanvas", typeof(RectTransform));
        go.AddComponent<Canvas>();
        return go.transform;
    }

    public static MMF_Player Fb(string name, Transform parent) => Go(name, parent).AddComponent<MMF_Player>();

    /// <summary>A PubSub listener for one message type, linked as a scene links it.</summary>
    public static PubSubListener Listen(GameObject host, string messageType, UnityAction<IMessage> handler)
    {
        GameObject go = Go(host.name + "_" + messageType, host.transform);
        go.SetActive(false);
        var listener = go.AddComponent<PubSubListener>();
        listener.messageTypes.Add(messageType);
        listener.onMessage.AddListener(handler);
        go.SetActive(true);
        return listener;
    }

    public static void Publish(IMessage message)
    {
        PubSub.Publish(message);
        Engine.Frame();
    }

    public static T Var<T>(string name) => ArticyDatabase.DefaultGlobalVariables.GetVariableByString<T>(name);

    /// <summary>SceneHandler's cutscene-or-minigame state.</summary>
    public static bool Busy => Get<bool>(GameManager.Instance.GetSceneHandler(), "isCutsceneOrMinigamePlaying");

    /// <summary>Sets a serialized field as the inspector would.</summary>
    public static void Set(object target, string field, object value) => Field(target, field).SetValue(target, value);

    public static T Get<T>(object target, string field) => (T)Field(target, field).GetValue(target);

    private static FieldInfo Field(object target, string field)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null) return f;
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }
}
