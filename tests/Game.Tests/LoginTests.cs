using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using Articy.Unity;
using Backend;
using PubSubSystem;
using ToolBox.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The backend jobs: login, upload after every save, send indicators, end of
/// game. Each test runs the scenes the program builds (the real RestAPIHandler and LoginScreen)
/// against the stand-in server on a free loopback port, with a fresh save folder per install.
/// </summary>
public class LoginTests : IDisposable
{
    private const string Mail = "a@b.it";
    private const string Password = "pw";
    private static readonly Dictionary<string, string> Accounts = new Dictionary<string, string> { { Mail, Password } };

    private readonly MessageRecorder recorder = new MessageRecorder();
    private BackendServer.Running server;

    public LoginTests()
    {
        server = BackendServer.Start(0, Accounts);
        Environment.SetEnvironmentVariable("GAME_BACKEND_URL", server.BaseUrl);
        Kit.NewInstall();
    }

    public void Dispose()
    {
        recorder.StopListening();
        Kit.Shutdown();
        server?.Dispose();
        Environment.SetEnvironmentVariable("GAME_BACKEND_URL", null);
    }

    /// <summary>A (re)start of the program on the current install: scenes registered, MainScene loaded, one second run.</summary>
    private void Start()
    {
        recorder.Listen(typeof(SendRestDataSuccess), typeof(DataRequestFromServerResponse));
        Kit.Restart();
        Engine.RunFor(0.5f);
    }

    /// <summary>Runs frames in real time until the condition holds: the replies come from the network.</summary>
    private static bool WaitFor(Func<bool> condition, double seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > seconds) return false;
            Engine.Frame();
            Thread.Sleep(1);
        }
        return true;
    }

    /// <summary>The typed input of a login, as the start takes it.</summary>
    private static void TypeLogin(string password = Password)
    {
        Assert.True(Engine.Type("MailField", Mail));
        Assert.True(Engine.Type("PassField", password));
        Assert.True(Engine.Click("Login"));
    }

    private static bool MenuShown => MainScene.Menu.gameObject.activeInHierarchy;

    private static bool ErrorShown => MainScene.Login.errorForm.gameObject.activeSelf;

    private void StartAndLogIn()
    {
        Start();
        TypeLogin();
        Assert.True(WaitFor(() => MenuShown), "main menu not reached");
    }

    private DataRequestFromServerResponse.Status LastDownload
        => recorder.messages.OfType<DataRequestFromServerResponse>().Last().status;

    /// <summary>The indicators the server keeps for the account (its GET, made by the test).</summary>
    private JsonElement ServerIndicatori()
    {
        using var http = new HttpClient { BaseAddress = new Uri(server.BaseUrl) };
        string body = JsonSerializer.Serialize(new { dispositivo_id = "test", email = Mail, password = RestAPIHandler.MD5Hash(Password) });
        using HttpResponseMessage login = http.PostAsync("/api/auth/token", new StringContent(body, Encoding.UTF8, "application/json")).Result;
        JsonElement token = JsonDocument.Parse(login.Content.ReadAsStringAsync().Result).RootElement;
        using var get = new HttpRequestMessage(HttpMethod.Get, "/api/account/" + token.GetProperty("account_id").GetInt32() + "/indicatori");
        get.Headers.Add("x-Token", token.GetProperty("token").GetString());
        using HttpResponseMessage answer = http.Send(get);
        return JsonDocument.Parse(answer.Content.ReadAsStringAsync().Result).RootElement.Clone();
    }

    [Fact]
    public void LoginShowsErrorsRetriesOnceTheServerIsUpAndRemembersTheMail()
    {
        int port = server.Port;
        server.Dispose();
        server = null;
        Start();
        Assert.True(MainScene.Login.loginForm.gameObject.activeSelf);

        TypeLogin();
        Assert.True(WaitFor(() => ErrorShown));
        Assert.Equal("Connessione assente, controllare la connessione e riprovare", MainScene.Login.errorText.text);

        server = BackendServer.Start(port, Accounts);
        Assert.True(Engine.Click("RetryLogin"));
        TypeLogin("sbagliata");
        Assert.True(WaitFor(() => ErrorShown));
        Assert.Equal("Email o password errate", MainScene.Login.errorText.text);

        Assert.True(Engine.Click("RetryLogin"));
        Assert.True(Engine.Click("Remember"));
        TypeLogin();
        Assert.True(WaitFor(() => MenuShown));
        Assert.False(MainScene.Login.gameObject.activeSelf);
        Assert.Equal(DataRequestFromServerResponse.Status.empty, LastDownload);
        Assert.False(DataManager.Instance.InFirstPlaythrough);

        // The next start fills in the remembered e-mail; Login sends the remembered MD5.
        Start();
        Assert.Equal(Mail, MainScene.Login.mailField.text);
        Assert.True(MainScene.Login.remember.isOn);
        Assert.True(Engine.Click("Login"));
        Assert.True(WaitFor(() => MenuShown));

        // Back at the start screen from a game: the connection check finds the session, the menu shows.
        SceneManager.RegisterScene("Loc_TestStanza", () => { });
        GameManager.Instance.ChangeScene("Loc_StartScreen", "Loc_TestStanza");
        Assert.True(WaitFor(() => SceneManager.GetSceneByName("Loc_TestStanza").IsValid() && !GameManager.Instance.IsChangingScene()));
        Engine.RunFor(0.5f);
        GameManager.Instance.EndGameBackToMainMenu();
        Assert.True(WaitFor(() => MainScene.Menu != null && MenuShown));
        Assert.False(MainScene.Login.gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void EverySaveIsUploadedAndALoginOnANewInstallGetsItBack()
    {
        StartAndLogIn();
        DataManager.Instance.currentTime = 321f;
        PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
        Assert.True(WaitFor(() => recorder.Count<SendRestDataSuccess>() == 1));
        byte[] uploaded = DataSerializer.GetSerializedData();

        // In a location the server restarts and forgets the session: the next upload is refused,
        // and one retry logs in again and sends it with the new token.
        SceneManager.RegisterScene("Loc_TestStanza", () => { });
        GameManager.Instance.ChangeScene("Loc_StartScreen", "Loc_TestStanza");
        Assert.True(WaitFor(() => SceneManager.GetSceneByName("Loc_TestStanza").IsValid() && !GameManager.Instance.IsChangingScene()));
        int port = server.Port;
        server.Dispose();
        server = BackendServer.Start(port, Accounts);
        DataManager.Instance.currentTime = 321f;
        PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
        RestAPIHandler rest = UnityEngine.Object.FindObjectOfType<RestAPIHandler>();
        Assert.True(WaitFor(() => rest.retryButton.gameObject.activeInHierarchy, 20));
        Assert.Equal("Sessione non valida, effettuare di nuovo l'accesso", rest.errorText.text);
        Assert.True(Engine.Click("RetryConnection"));
        Assert.True(WaitFor(() => recorder.Count<SendRestDataSuccess>() == 2));
        uploaded = DataSerializer.GetSerializedData();

        Kit.NewInstall(); // a fresh install on another machine
        Start();
        Assert.False(DataSerializer.HasKey(DataManager.SaveVersion));
        TypeLogin();
        Assert.True(WaitFor(() => MenuShown));
        Assert.Equal(DataRequestFromServerResponse.Status.completed, LastDownload);
        Assert.Equal(uploaded, DataSerializer.GetSerializedData());
        Assert.Equal(321f, DataManager.Instance.GetSlotData().time);
        Engine.Frame();
        Assert.True(MainScene.ContinueButton.interactable);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SendIndicatorsPutsThemToTheServerUnlessTheGameIsAlreadyCompleted()
    {
        StartAndLogIn();
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.alcol", 4);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.bullismoattivo", 2);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.fumo", true);
        DataManager.Instance.volteCaricamento = 2;
        DataManager.Instance.currentTime = 75.8f;
        DataManager.Instance.NewGame();

        MainScene.SaveData.SendIndicatoriRequest();
        Assert.True(WaitFor(() => recorder.Count<SendRestDataSuccess>() == 1));
        JsonElement sent = ServerIndicatori();
        Assert.Equal(4, sent.GetProperty("alcol").GetInt32());
        Assert.Equal(2, sent.GetProperty("bullismoAttivo").GetInt32());
        Assert.True(sent.GetProperty("fumo").GetBoolean());
        Assert.Equal(75, sent.GetProperty("durata").GetInt32());
        Assert.Equal(2, sent.GetProperty("volteCaricamento").GetInt32());
        Assert.False(sent.GetProperty("completato").GetBoolean());
        Assert.Equal(DataManager.Instance.dataInizio.ToString("yyyy-MM-dd HH:mm") + ":00", sent.GetProperty("dataInizio").GetString());
        Assert.Equal("0001-01-01 00:00:00", sent.GetProperty("dataFine").GetString());

        // The next login reads the started game back: a first playthrough.
        StartAndLogIn();
        Assert.Equal(2, DataManager.Instance.volteCaricamento);
        Assert.True(DataManager.Instance.InFirstPlaythrough);

        // Completed on the server: success at once, nothing sent.
        DataManager.Instance.gameAlreadyCompleted = true;
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.alcol", 9);
        int successes = recorder.Count<SendRestDataSuccess>();
        MainScene.SaveData.SendIndicatoriRequest();
        Assert.Equal(successes + 1, recorder.Count<SendRestDataSuccess>());
        WaitFor(() => false, 0.3);
        Assert.Equal(4, ServerIndicatori().GetProperty("alcol").GetInt32());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void EndOfGameIsSavedReachesTheServerAndAllowsNewGameAndDeleteAgain()
    {
        // A new game records its start; the bedroom's opening dialogue raises an indicator and
        // takes the player to the corridor: once there, the indicators reach the server.
        Kit.UseData(new ArticyData()
            .Raw("Articy.LanveNor.LocationSettings", "Loc_StanzaAndreaGiorno", "\"mTemplate\":{\"mLocationSettings\":{\"mInitialDialog\":{\"ref\":\"Dlg_Sveglia\"}}}")
            .Raw("Articy.LanveNor.LocationSettings", "Loc_Corridoio")
            .Dialogue("Dlg_Sveglia", "AlCorridoio")
            .Line("AlCorridoio", null, null, new[] { "^Dlg_Sveglia" }, type: "Articy.LanveNor.LocationChangeWithDelay",
                extra: "\"mTemplate\":{\"mLocationChangeWithDelay\":{\"mLocation\":{\"ref\":\"Loc_Corridoio\"}}},")
            .Json());
        StartAndLogIn();
        Assert.True(Engine.Click("NuovaPartita"));
        Assert.True(WaitFor(() => SceneManager.GetSceneByName("Loc_StanzaAndreaGiorno").IsValid() && !GameManager.Instance.IsChangingScene()));
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.empatia", 3);
        Assert.True(WaitFor(() => ServerIndicatori().GetProperty("empatia").GetInt32() == 3));
        Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), ServerIndicatori().GetProperty("dataInizio").GetString());
        Assert.True(SceneManager.GetSceneByName("Loc_Corridoio").IsValid());

        // The next login finds the game started: new game and delete are refused.
        StartAndLogIn();
        Assert.True(DataManager.Instance.InFirstPlaythrough);
        Assert.True(Engine.Click("NuovaPartita"));
        Assert.True(MainScene.PartitaIniziata.gameObject.activeSelf);
        Assert.True(Engine.Click("ChiudiPartitaIniziata"));
        Engine.Frame();
        Assert.True(Engine.Click("CancellaDati"));
        Assert.True(MainScene.PartitaIniziata.gameObject.activeSelf);
        Assert.True(DataSerializer.HasKey(DataManager.SaveVersion));
        Assert.True(Engine.Click("ChiudiPartitaIniziata"));

        // The story's end: the indicators are sent, EndGame records the completion and saves, the main menu is back.
        Assert.True(Engine.Click("Continua"));
        Assert.True(WaitFor(() => SceneManager.GetSceneByName("Loc_Corridoio").IsValid() && !GameManager.Instance.IsChangingScene()));
        WaitFor(() => false, 0.3); // the scene change's routine ends
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.EndGameShowCredits", true);
        Assert.True(DataManager.Instance.gameAlreadyCompleted);
        Assert.True(WaitFor(() => ServerIndicatori().GetProperty("completato").GetBoolean()));
        Assert.True(WaitFor(() => MainScene.Menu != null && MenuShown && !SceneManager.GetSceneByName("Loc_Corridoio").IsValid()));
        WaitFor(() => false, 0.3);
        DataManager.SaveSlotData slot = DataManager.Instance.GetSlotData();
        Assert.Equal(DataManager.Instance.dataFine, slot.dataFine);
        Assert.NotEqual(DateTime.MinValue, slot.dataFine);
        Assert.Equal(DataManager.Instance.dataFine.ToString("yyyy-MM-dd HH:mm") + ":00", ServerIndicatori().GetProperty("dataFine").GetString());

        // The server now reports the game completed: delete and new game are allowed.
        StartAndLogIn();
        Assert.Equal(DataRequestFromServerResponse.Status.completed, LastDownload);
        Assert.True(DataManager.Instance.gameAlreadyCompleted);
        Assert.False(DataManager.Instance.InFirstPlaythrough);
        Engine.Frame();
        Assert.True(Engine.Click("CancellaDati"));
        Assert.False(MainScene.PartitaIniziata.gameObject.activeSelf);
        Assert.False(DataSerializer.HasKey(DataManager.SaveVersion));
        Assert.True(Engine.Click("NuovaPartita"));
        Assert.False(MainScene.PartitaIniziata.gameObject.activeSelf);
        Assert.True(WaitFor(() => SceneManager.GetSceneByName("Loc_StanzaAndreaGiorno").IsValid()));
        WaitFor(() => false, 0.5); // the new game's uploads end before the server stops
        Assert.Empty(Engine.Exceptions);
    }
}
