using MoreMountains.Feedbacks;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// MainScene's part for music and headphones (jobs 39, 40), and the start screen's test scene menu
/// (job 45): the objects and the PubSub listener links their scenes hold. Cutscenes and minigames
/// (CutsceneFragment, MinigameFragment) belong to the location scenes that play them.
/// </summary>
public static partial class MainScene
{
    /// <summary>
    /// Builds the background music, the headphone music handler and, in the HUD, the headphones
    /// toggle.
    /// </summary>
    static partial void BuildCutscenes(Transform canvas)
    {
        GameObject music = Obj("BackgroundMusic");
        MMF_Player player = music.AddComponent<MMF_Player>();
        player.FeedbacksList.Add(new MMF_Playlist());
        BackgroundMusicHandler backgroundMusic = music.AddComponent<BackgroundMusicHandler>();
        Listen(music, backgroundMusic.PlayBackgroundMusic, nameof(PlayBackgroundMusic));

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
    }

    /// <summary>
    /// The start screen's test scene menu: the panel (hidden by TestSceneHandler.Start), the button
    /// prefab (Button → TestSceneButton.TestScene, with its label) and the OpenTestSceneMenu listener.
    /// </summary>
    static partial void BuildTestSceneMenu(Transform startCanvas)
    {
        GameObject root = Ui("TestSceneMenu", startCanvas);
        TestSceneHandler handler = root.AddComponent<TestSceneHandler>();
        handler.testSceneMenuPanel = Ui("TestSceneMenuPanel", root.transform);
        handler.buttonPanel = Ui("TestSceneButtons", handler.testSceneMenuPanel.transform);

        GameObject prefab = Engine.MakePrefab(new GameObject("TestSceneButton", typeof(RectTransform)));
        TestSceneButton testButton = prefab.AddComponent<TestSceneButton>();
        prefab.AddComponent<Button>().onClick.AddListener(testButton.TestScene);
        Text("Testo", prefab.transform, "");
        handler.buttonPrefab = prefab;

        Listen(root, handler.OpenClose, nameof(OpenTestSceneMenu));
    }
}
