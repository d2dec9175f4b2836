using System.Collections.Generic;
using Articy.LanveNor;
using Articy.Unity;
using MoreMountains.Feedbacks;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.U2D.Animation;
using UnityEngine.UI;

/// <summary>
/// MainScene's part for music, sounds and headphones, and the start screen's test scene menu: the
/// objects and the PubSub listener links their scenes hold. The story's headphone variables
/// (GameState.cuffieInteragibili, cuffieNotifica, disequipaggiaCuffie) reach the CuffieManager, a
/// click on the headphones item in the HUD puts them on or off, and the player's sprite library
/// follows them. Cutscenes and minigames (CutsceneFragment, MinigameFragment) belong to the
/// location scenes that play them.
/// Names to click: "ApriTestScene" (open the test scene menu), "ChiudiTestScene" (close it).
/// </summary>
public static partial class MainScene
{
    /// <summary>The sound player of a button click (ClickButtonSound).</summary>
    public static MMF_Player ClickSound;

    /// <summary>The sound player of the pointer entering a button (HoverButtonSound).</summary>
    public static MMF_Player HoverSound;

    /// <summary>The sound player of a used clickable zone (ClickInteractionSound).</summary>
    public static MMF_Player InteractionSound;

    /// <summary>
    /// Builds the background music, the sound players, the headphone music handler and, in the HUD,
    /// the headphones toggle.
    /// </summary>
    static partial void BuildCutscenes(Transform canvas)
    {
        GameObject music = Obj("BackgroundMusic");
        MMF_Player player = music.AddComponent<MMF_Player>();
        player.FeedbacksList.Add(new MMF_Playlist());
        BackgroundMusicHandler backgroundMusic = music.AddComponent<BackgroundMusicHandler>();
        Listen(music, backgroundMusic.PlayBackgroundMusic, nameof(PlayBackgroundMusic));

        GameObject sounds = Obj("Suoni");
        ClickSound = SoundPlayer(sounds.transform, nameof(ClickButtonSound));
        HoverSound = SoundPlayer(sounds.transform, nameof(HoverButtonSound));
        InteractionSound = SoundPlayer(sounds.transform, nameof(ClickInteractionSound));

        GameObject voices = Obj("MusicaCuffie");
        MusicaCuffieHandler musicaCuffie = voices.AddComponent<MusicaCuffieHandler>();
        musicaCuffie.backgroundMusicHandler = backgroundMusic;
        musicaCuffie.piantoDeaFeedback = Obj("PiantoDea", voices.transform).AddComponent<MMF_Player>();
        musicaCuffie.beatriceFeedback = Obj("Beatrice", voices.transform).AddComponent<MMF_Player>();
        Listen(voices, musicaCuffie.HandleMusic, nameof(CuffieInterazione));

        GameObject cuffie = Ui("Cuffie", Hud);
        CuffieManager cuffieManager = cuffie.AddComponent<CuffieManager>();
        cuffieManager.notificaCuffie = Obj("NotificaCuffie", cuffie.transform).AddComponent<MMF_Player>();
        cuffieManager.sfxSorgenteAudio = Obj("SorgenteAudio", cuffie.transform).AddComponent<MMF_Player>();
        cuffieManager.withoutHeadphoneSFX = new AudioMixerSnapshot() { name = "SenzaCuffie" };
        cuffieManager.withHeadphoneSFX = new AudioMixerSnapshot() { name = "ConCuffie" };
        VariableListener(cuffie.transform, "GameState.cuffieInteragibili", () => cuffieManager.SetCanInteract(true), () => cuffieManager.SetCanInteract(false));
        VariableListener(cuffie.transform, "GameState.cuffieNotifica", cuffieManager.AttivaNotificaCuffie, cuffieManager.DisattivaNotificaCuffie);
        VariableListener(cuffie.transform, "GameState.disequipaggiaCuffie", cuffieManager.DisequipaggiaCuffie);

        // The headphones item is the Item bound to Inventario.cuffie, when the data holds one.
        Item cuffieItem = ArticyDatabase.GetAllOfType<Item>().Find(item => item.Template.VariableBinding.VariableName.RawScript == "Inventario.cuffie");
        if (cuffieItem != null)
        {
            ArticyItemInteraction interaction = cuffie.AddComponent<ArticyItemInteraction>();
            interaction.item = new ArticyRef();
            interaction.item.SetObject(cuffieItem);
            interaction.onInteract.AddListener(cuffieManager.Interact);
        }

        GameObject avatar = Player.gameObject;
        ChangeSpriteLibraryHandler sprites = avatar.AddComponent<ChangeSpriteLibraryHandler>();
        sprites.library = avatar.AddComponent<SpriteLibrary>();
        sprites.assetList = new List<SpriteLibraryAsset> { SpriteLibraryAsset("Base"), SpriteLibraryAsset("CuffieOn") };
        sprites.library.spriteLibraryAsset = sprites.assetList[SpriteLibraryName.Base];
        ChangeSpriteLibraryHandlerPubSub spriteSwap = avatar.AddComponent<ChangeSpriteLibraryHandlerPubSub>();
        Listen(avatar, spriteSwap.HandlePubSubMessage, nameof(CuffieInterazione));
    }

    /// <summary>A blank sprite library asset.</summary>
    private static SpriteLibraryAsset SpriteLibraryAsset(string name)
    {
        SpriteLibraryAsset asset = ScriptableObject.CreateInstance<SpriteLibraryAsset>();
        asset.name = name;
        return asset;
    }

    /// <summary>A sound player (object named after its message) that plays when the message is published.</summary>
    private static MMF_Player SoundPlayer(Transform parent, string messageType)
    {
        GameObject go = Obj(messageType, parent);
        MMF_Player player = go.AddComponent<MMF_Player>();
        Listen(go, _ => player.PlayFeedbacks(), messageType);
        return player;
    }

    /// <summary>
    /// The start screen's test scene menu: the panel (hidden by TestSceneHandler.Start) with its close
    /// button, the button that opens it, the button prefab (Button → TestSceneButton.TestScene, with
    /// its label) and the OpenTestSceneMenu listener.
    /// </summary>
    static partial void BuildTestSceneMenu(Transform startCanvas)
    {
        GameObject root = Ui("TestSceneMenu", startCanvas);
        TestSceneHandler handler = root.AddComponent<TestSceneHandler>();
        handler.testSceneMenuPanel = Ui("TestSceneMenuPanel", root.transform);
        handler.buttonPanel = Ui("TestSceneButtons", handler.testSceneMenuPanel.transform);
        Button("ChiudiTestScene", handler.testSceneMenuPanel.transform, handler.CloseOptions);
        Button("ApriTestScene", root.transform, handler.OpenOptions);

        GameObject prefab = Engine.MakePrefab(new GameObject("TestSceneButton", typeof(RectTransform)));
        TestSceneButton testButton = prefab.AddComponent<TestSceneButton>();
        prefab.AddComponent<Button>().onClick.AddListener(testButton.TestScene);
        Text("Testo", prefab.transform, "");
        handler.buttonPrefab = prefab;

        Listen(root, handler.OpenClose, nameof(OpenTestSceneMenu));
    }
}
