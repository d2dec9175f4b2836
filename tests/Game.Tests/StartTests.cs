/*
 * Runs the program's start and the main-scene flows around it, end to end. Each test boots through
 * Start, which first listens for scene-change messages and then restarts. The test then drives
 * keys, clicks and typed values through Engine and checks scenes, panels, volumes and the recorded
 * messages. xUnit builds a new instance for each test, so the constructor's Kit.NewInstall and
 * Dispose's StopListening and Kit.Shutdown bracket every test. A location a test needs is
 * registered with SceneManager.RegisterScene after the start and reached through
 * GameManager.ChangeScene.
 */
using System;
using System.IO;
using System.Linq;
using Articy.Unity;
using MoreMountains.Tools;
using PubSubSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The start's jobs, run on the scenes the program builds
/// (Program.RegisterScenes, MainScene.Build) through the project's own classes.
/// </summary>
public class StartTests : IDisposable
{
    /// <summary>
    /// Collects the messages of the types given to Listen; tests read its messages list and clear
    /// it.
    /// </summary>
    private readonly MessageRecorder recorder = new MessageRecorder();

    public StartTests()
    {
        Kit.NewInstall();
    }

    public void Dispose()
    {
        recorder.StopListening();
        Kit.Shutdown();
    }

    /// <summary>A (re)start as the program does it on the test's save folder: scenes registered, MainScene loaded, one second run.</summary>
    private void Start()
    {
        // Listening starts before the restart so the boot's own scene change is recorded; the boot
        // test expects exactly one message, an end whose oldScene is empty.
        recorder.Listen(typeof(PSMChangeSceneStart), typeof(PSMChangeSceneEnd));
        Kit.Restart();
        Engine.RunFor(0.5f);
    }

    private static bool Loaded(string scene) => SceneManager.GetSceneByName(scene).IsValid();

    /// <summary>A location with the player and two spawn points.</summary>
    private static void BuildLocation()
    {
        // Placed at (5,2,0) facing left for arrivals from Loc_StartScreen. The scene-change test
        // sets GameState.prevLocation to that name and expects the player exactly here, so the
        // second point, for Loc_Corridoio, must not be picked.
        GameObject from = new GameObject("SpawnFromStart");
        from.transform.position = new Vector3(5, 2, 0);
        SpawnPoint a = from.AddComponent<SpawnPoint>();
        a.ComingFrom = "Loc_StartScreen";
        a.Direction = Vector2.left;
        new GameObject("SpawnFromElsewhere").AddComponent<SpawnPoint>().ComingFrom = "Loc_Corridoio";
    }

    private static void ChangeSceneAndWait(string from, string to)
    {
        GameManager.Instance.ChangeScene(from, to);
        // Fails the test if the change has not finished within 5 seconds, then runs another half
        // second before the caller acts.
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 5f));
        Engine.RunFor(0.5f);
    }

    [Fact]
    public void BootLoadsTheStartScreenWithTheHudHidden()
    {
        Start();

        // MainScene stays the active scene while the start-screen location is loaded beside it.
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
        Assert.True(Loaded("Loc_StartScreen"));
        var end = Assert.IsType<PSMChangeSceneEnd>(Assert.Single(recorder.messages));
        Assert.Equal("", end.oldScene);
        Assert.Equal("Loc_StartScreen", end.newScene);
        Assert.False(MainScene.Hud.gameObject.activeSelf);
        Assert.False(GameManager.Instance.IsChangingScene());
        Assert.True(MainScene.Login.isActiveAndEnabled);
        Assert.True(MainScene.Login.loginForm.gameObject.activeSelf);
        Assert.False(MainScene.Menu.gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SceneChangeSwapsTheLocationSpawnsThePlayerAndIgnoresASecondChange()
    {
        Start();
        SceneManager.RegisterScene("Loc_TestStanza", BuildLocation);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_StartScreen");
        // Drops the boot's end message so the collection below sees only this change's start and
        // end.
        recorder.messages.Clear();

        GameManager.Instance.ChangeScene("Loc_StartScreen", "Loc_TestStanza");
        // Issued while the first change is still running; the asserts below expect it to be
        // ignored, with Loc_Corridoio never loaded and no message naming it.
        GameManager.Instance.ChangeScene("Loc_StartScreen", "Loc_Corridoio");
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 5f));

        Assert.False(Loaded("Loc_StartScreen"));
        Assert.True(Loaded("Loc_TestStanza"));
        Assert.False(Loaded("Loc_Corridoio"));
        Assert.Collection(recorder.messages,
            m => Assert.Equal("Loc_TestStanza", Assert.IsType<PSMChangeSceneStart>(m).newScene),
            m => Assert.Equal("Loc_TestStanza", Assert.IsType<PSMChangeSceneEnd>(m).newScene));
        Character2D player = GameManager.Instance.GetCharacter();
        Assert.Equal(new Vector3(5, 2, 0), player.transform.position);
        Assert.Equal(Vector2.left, player.Direction);
        // The HUD, hidden on the start screen, shows once a location is entered.
        Assert.True(MainScene.Hud.gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void EscapeOpensThePauseMenuWhichOpensOptionsAndReturnsToTheMainMenu()
    {
        Start();
        GameObject pausePanel = MainScene.PauseMenu.transform.Find("PausePanel").gameObject;

        Engine.PressKey(KeyCode.Escape);
        Engine.RunFor(0.1f);
        // On the start screen Escape leaves the pause panel closed; only in a location does it
        // open.
        Assert.False(pausePanel.activeSelf);

        SceneManager.RegisterScene("Loc_TestStanza", BuildLocation);
        ChangeSceneAndWait("Loc_StartScreen", "Loc_TestStanza");

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.True(pausePanel.activeSelf);
        Assert.True(DataManager.Instance.pausedGame);
        // The clock read while paused must not move over a second of run time, and must grow once
        // the game is unpaused.
        float clock = DataManager.Instance.currentTime;
        Engine.RunFor(1f);
        Assert.Equal(clock, DataManager.Instance.currentTime);

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.False(pausePanel.activeSelf);
        Assert.False(DataManager.Instance.pausedGame);
        Engine.RunFor(1f);
        Assert.True(DataManager.Instance.currentTime > clock);

        // The change to Loc_Vuota is left running, so the Escape below is pressed mid-change and
        // must not open the pause panel.
        GameManager.Instance.ChangeScene("Loc_TestStanza", "Loc_Vuota");
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.False(pausePanel.activeSelf);
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 5f));
        Engine.RunFor(0.5f);

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        // Options opened from the pause menu hide the pause panel, and closing them shows it
        // again.
        Assert.True(Engine.Click("OptionsButton"));
        Assert.True(MainScene.Options.options.gameObject.activeSelf);
        Assert.False(pausePanel.activeSelf);
        Assert.True(Engine.Click("CloseOptions"));
        Assert.False(MainScene.Options.options.gameObject.activeSelf);
        Assert.True(pausePanel.activeSelf);

        // MainMenuButton goes back to Loc_StartScreen and unloads the location, leaving the pause
        // panel closed.
        Assert.True(Engine.Click("MainMenuButton"));
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 5f));
        Assert.True(Loaded("Loc_StartScreen"));
        Assert.False(Loaded("Loc_TestStanza"));
        Assert.False(pausePanel.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void OptionsSetTheVolumesAndReadThemBackOnTheNextStart()
    {
        Start();
        Assert.Equal(1f, MMSoundManager.Instance.MasterVolume);
        // Completing the login brings up the main menu, whose Opzioni button is clicked next.
        MainScene.Login.OnCompleted();
        GameObject menuPanel = MainScene.Menu.transform.Find("MainMenuPanel").gameObject;

        Assert.True(Engine.Click("Opzioni"));
        Assert.False(menuPanel.activeSelf);
        OptionUpdate options = MainScene.Options.options;
        Assert.True(options.gameObject.activeSelf);
        Assert.Equal(1f, options.musica.value);
        Assert.Equal("100", options.musicaText.text);

        // Engine.Type sets the slider from the text. The volume follows, and the label shows the
        // value times 100, so 0.5 reads "50" just as 1 read "100".
        Assert.True(Engine.Type("MainSlider", "0.5"));
        Assert.True(Engine.Type("SfxSlider", "0.25"));
        Assert.Equal(0.5f, MMSoundManager.Instance.MasterVolume);
        Assert.Equal(0.25f, MMSoundManager.Instance.SfxVolume);
        Assert.Equal("50", options.mainText.text);
        // SaveOptions stores the volumes. The second Start restarts on the same save folder and
        // must read back 0.5 and 0.25, while the untouched music volume stays 1.
        Assert.True(Engine.Click("SaveOptions"));
        Assert.True(Engine.Click("CloseOptions"));
        Assert.True(menuPanel.activeSelf);

        Start();
        Assert.Equal(0.5f, MMSoundManager.Instance.MasterVolume);
        Assert.Equal(1f, MMSoundManager.Instance.MusicVolume);
        Assert.Equal(0.25f, MMSoundManager.Instance.SfxVolume);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void QuitFromTheMainMenuEndsTheProgram()
    {
        Start();
        MainScene.Login.OnCompleted();
        // Quit is raised once by publishing the message directly; the flag is then reset so the
        // Quit button is checked on its own.
        PubSub.Publish(PSM_QuitGame.Create());
        Assert.True(Engine.IsQuitting);

        Engine.IsQuitting = false;
        Assert.True(Engine.Click("Quit"));
        Assert.True(Engine.IsQuitting);
    }

    [Fact]
    public void ProgramRunsTypedCommandsUntilQuitAndLookShowsTheScreen()
    {
        var screen = new StringWriter();
        TextWriter console = Console.Out;
        // Output is captured so the look command's screen can be searched; the finally restores
        // the real writer even when Run throws.
        Console.SetOut(screen);
        int code;
        try
        {
            // One command per line. The click Login after quit must never run, which the last
            // assert checks through the connection form staying hidden.
            code = Program.Run(new StringReader("type MailField player@mail.example\nkey Escape\nlook\nclick ApriTestScene\nclick QST_05_TrovaSgabuzzino\nwait 3\nquit\nclick Login\n"), false);
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Contains("  PassPlaceholder: Password", screen.ToString());
        Assert.DoesNotContain("MainText", screen.ToString());   // the options are hidden
        // The look output holds one line starting with two spaces and "clickable: ", 13 characters
        // in all, so Substring(13) leaves the comma-separated names.
        string clickable = screen.ToString().Split('\n').Single(l => l.StartsWith("  clickable: "));
        Assert.Contains("Login", clickable.Substring(13).Trim().Split(", "));
        Assert.DoesNotContain("RetryLogin", clickable);         // the error form is hidden
        Assert.Equal(0, code);
        Assert.True(Engine.IsQuitting);
        Assert.True(Loaded(NomiLocation.Corridoio));             // the test menu's QST_05 button, clicked by its label
        Assert.Equal("player@mail.example", MainScene.Login.mailField.text);
        Assert.False(MainScene.Login.connectionForm.gameObject.activeSelf);
    }
}
