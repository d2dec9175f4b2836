/*
 * Tests the save flow from the start screen. Each fact begins from a new install in the
 * constructor, starts the program through Kit.Restart and the login, then clicks menu buttons or
 * publishes DataOPMessage save requests. It then checks what DataSerializer stored and what
 * DataManager and the story variables hold. Calling Start twice in one test, as the continue test
 * does, restarts the program on the same save folder. The recorder listens only in the tests that
 * call Listen, and Dispose stops it along with the kit.
 */
using System;
using System.IO;
using Articy.Unity;
using PubSubSystem;
using ToolBox.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The save jobs on the scenes the program builds: new game, save,
/// continue after a restart, delete, and a duplicate SaveListener key.
/// </summary>
public class SaveTests : IDisposable
{
    /// <summary>
    /// Tests call Listen only after their setup, so messages sent earlier are not counted.
    /// </summary>
    private readonly MessageRecorder recorder = new MessageRecorder();

    /// <summary>A second ISaveable whose SaveListener takes DataManager's key.</summary>
    private class DoppioSaveable : MonoBehaviour, ISaveable
    {
        /// <summary>
        /// Returns a GameData with its own quest title; OnLoad does nothing, since the class only
        /// needs to be registered under the duplicate key.
        /// </summary>
        public IData OnSave() => new GameData { questTitle = "doppio" };
        public void OnLoad(IData data) { }
    }

    public SaveTests()
    {
        // xunit runs the constructor for each fact, so each test starts from an empty save folder.
        Kit.NewInstall();
    }

    public void Dispose()
    {
        recorder.StopListening();
        Kit.Shutdown();
    }

    /// <summary>A (re)start of the program on the same save folder, through the login to the main menu.</summary>
    private void Start()
    {
        // Half a second lets the start screen come up; completing the login and running one frame
        // leave the main menu ready for clicks.
        Kit.Restart();
        Engine.RunFor(0.5f);
        MainScene.Login.OnCompleted();
        Engine.Frame();
    }

    private static BaseGlobalVariables Vars => ArticyDatabase.DefaultGlobalVariables;

    /// <summary>
    /// IsValid is true only for a scene that is currently loaded.
    /// </summary>
    private static bool Loaded(string scene) => SceneManager.GetSceneByName(scene).IsValid();

    private static void NewGame()
    {
        Assert.True(Engine.Click("NuovaPartita"));
        // Waits until the bedroom is loaded and the scene change is done, then runs half a second
        // more so the save that follows can finish.
        Assert.True(Engine.RunUntil(() => Loaded("Loc_StanzaAndreaGiorno") && !GameManager.Instance.IsChangingScene(), 5f));
        Engine.RunFor(0.5f);
    }

    /// <summary>
    /// IsType fails the test unless the value under GameSaveKey is a GameData, and returns it
    /// typed.
    /// </summary>
    private static GameData SavedGame() => Assert.IsType<GameData>(DataSerializer.Load<IData>(MainScene.GameSaveKey));

    [Fact]
    public void NewGameIsRefusedInAFirstPlaythroughElseResetsMovesToTheBedroomAndSaves()
    {
        Start();
        // With iniziato set, New game only shows the PartitaIniziata panel: no version key is
        // written and the start screen stays loaded.
        DataManager.Instance.iniziato = true;
        Assert.True(Engine.Click("NuovaPartita"));
        Assert.True(MainScene.PartitaIniziata.gameObject.activeSelf);
        Engine.RunFor(0.5f);
        Assert.False(DataSerializer.HasKey(DataManager.SaveVersion));
        Assert.True(Loaded("Loc_StartScreen"));

        DataManager.Instance.iniziato = false;
        // A non-zero indicator set before the new game, so the reset to 0 below can be seen.
        Vars.SetVariableByString("Indicatori.alcol", 5);
        NewGame();

        Assert.Equal(0, Vars.GetVariableByString<int>("Indicatori.alcol"));
        Assert.Equal("Loc_StartScreen", Vars.GetVariableByString<string>("GameState.prevLocation"));
        Assert.Equal("Loc_StanzaAndreaGiorno", Vars.GetVariableByString<string>("GameState.currentLocation"));
        Assert.False(Loaded("Loc_StartScreen"));
        // Inactive slots are included, so every backpack slot must be empty.
        Assert.All(MainScene.GameManager.GetBackpackInventory().GetComponentsInChildren<BackpackInventorySlot>(true), s => Assert.False(s.IsAssigned));
        Assert.Equal(Application.version, DataSerializer.Load<string>(DataManager.SaveVersion));
        Assert.Equal("Loc_StanzaAndreaGiorno", SavedGame().articyVariables["GameState.currentLocation"]);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SaveStoresEveryListenerWithItsTypesAndTheIndicatorsReadTheRegisteredNames()
    {
        Start();
        NewGame();
        Vars.SetVariableByString("Indicatori.alcol", 3);
        Vars.SetVariableByString("Indicatori.fumo", true);
        Vars.SetVariableByString("GameState.orologio", "pomeriggio");
        // The quest title text is expected to be saved as GameData.questTitle.
        MainScene.SaveData.questTitle.text = "Trova l'aula";
        // Two seconds of play, so the slot time asserted below is at least 2.
        Engine.RunFor(2f);

        PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
        Engine.RunFor(0.2f);

        GameData game = SavedGame();
        // IsType checks that each variable keeps its type through saving: int, bool and string.
        Assert.Equal(3, Assert.IsType<int>(game.articyVariables["Indicatori.alcol"]));
        Assert.True(Assert.IsType<bool>(game.articyVariables["Indicatori.fumo"]));
        Assert.Equal("pomeriggio", Assert.IsType<string>(game.articyVariables["GameState.orologio"]));
        Assert.Equal("Trova l'aula", game.questTitle);
        DataManager.SaveSlotData slot = DataManager.Instance.GetSlotData();
        Assert.True(slot.time >= 2f);
        // The DataTime label shows the slot time formatted by Utils.TimeFormatter.
        Assert.Equal(Utils.TimeFormatter(slot.time), MainScene.DataUI.transform.Find("DataPanel").Find("DataTime").GetComponent<TMPro.TextMeshProUGUI>().text);

        // GameManagerSaveData.cs:49-51 now read the variables under their registered names.
        recorder.Listen(typeof(SendRestData));
        DataManager.Instance.gameAlreadyCompleted = true; // answered at once, without an upload
        Vars.SetVariableByString("Indicatori.bullismoattivo", 4);
        Vars.SetVariableByString("Indicatori.bullismopassivo", 2);
        Vars.SetVariableByString("Indicatori.dispersionescolastica", 1);
        MainScene.SaveData.SendIndicatoriRequest();
        PlayerData sent = Assert.IsType<SendRestData>(Assert.Single(recorder.messages)).playerData;
        // The tuple compares attivo, passivo and dispersione in that order with 4, 2 and 1.
        Assert.Equal((4, 2, 1), (sent.bullismoAttivo, sent.bullismoPassivo, sent.dispersioneScolastica));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ContinueAfterARestartBringsBackTheLocationVariablesAndTimeThenSaves()
    {
        Start();
        // Continue stays disabled until a save exists.
        Assert.False(MainScene.ContinueButton.interactable);
        NewGame();
        MainScene.SceneHandler.ContinueFlow(ArticyDatabase.GetObject("Loc_Corridoio"));
        Assert.True(Engine.RunUntil(() => Loaded("Loc_Corridoio") && !GameManager.Instance.IsChangingScene(), 5f));
        Vars.SetVariableByString("Indicatori.alcol", 7);
        Vars.SetVariableByString("Indicatori.fumo", true);
        Engine.RunFor(3f);
        PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
        Engine.RunFor(0.2f);
        // The saved play time, compared with the resumed time after the restart.
        float saved = DataManager.Instance.GetSlotData().time;

        Start();
        // After the restart the variables are back to their defaults until Continue loads the
        // save.
        Assert.Equal(0, Vars.GetVariableByString<int>("Indicatori.alcol"));
        recorder.Listen(typeof(DataOPMessage));
        Assert.True(Engine.Click("Continua"));
        Assert.True(Engine.RunUntil(() => Loaded("Loc_Corridoio") && !GameManager.Instance.IsChangingScene(), 5f));

        Assert.False(Loaded("Loc_StartScreen"));
        Assert.Equal("Loc_Corridoio", Vars.GetVariableByString<string>("GameState.currentLocation"));
        Assert.Equal(7, Vars.GetVariableByString<int>("Indicatori.alcol"));
        Assert.True(Vars.GetVariableByString<bool>("Indicatori.fumo"));
        // Play time resumes from the saved value and does not start again at zero.
        Assert.True(DataManager.Instance.currentTime >= saved);
        // One load after the restart.
        Assert.Equal(1, DataManager.Instance.volteCaricamento);
        // Continuing also publishes a save request.
        Assert.Contains(recorder.messages, m => ((DataOPMessage)m).Operation == DataOPMessage.DataOp.Save);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void DeleteIsRefusedInAFirstPlaythroughElseRemovesTheSaveAndDisablesContinue()
    {
        Start();
        // A save made from the main menu is enough to enable Continue.
        PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
        Engine.RunFor(0.2f);
        Assert.True(MainScene.ContinueButton.interactable);

        DataManager.Instance.iniziato = true;
        // While iniziato is set, delete only shows the panel, and the version key stays.
        Assert.True(Engine.Click("CancellaDati"));
        Assert.True(MainScene.PartitaIniziata.gameObject.activeSelf);
        Assert.True(DataSerializer.HasKey(DataManager.SaveVersion));

        DataManager.Instance.iniziato = false;
        Assert.True(Engine.Click("CancellaDati"));
        // One frame for the deletion to take effect before the keys are checked.
        Engine.Frame();
        Assert.False(DataSerializer.HasKey(DataManager.SaveVersion));
        Assert.False(DataSerializer.HasKey(MainScene.GameSaveKey));
        Assert.False(MainScene.ContinueButton.interactable);
        // A load with no save can't be asked for: the disabled Continue ignores the click.
        Assert.False(Engine.Click("Continua"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ASecondListenerWithTheSameKeyIsRejectedAndTheFirstKeepsSaving()
    {
        Start();
        // The scene builds an object with the second saveable and a SaveListener whose private key
        // and phase are set with SetField to DataManager's slot key and the PrePresentation phase.
        SceneManager.RegisterScene("Loc_TestDoppio", () =>
        {
            GameObject go = new GameObject("Doppio");
            go.AddComponent<DoppioSaveable>();
            SaveListener listener = go.AddComponent<SaveListener>();
            MainScene.SetField(listener, "key", MainScene.SlotSaveKey);
            MainScene.SetField(listener, "phase", DataManager.SaveLoadPhase.PrePresentation);
        });
        // Console output is captured to read the duplicate-key log; finally restores it even if
        // the load throws.
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            SceneManager.LoadScene("Loc_TestDoppio");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("duplicated " + MainScene.SlotSaveKey + " key", log.ToString());

        PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
        Engine.RunFor(0.2f);
        // The first listener still writes slot data after the rejection.
        Assert.NotNull(DataManager.Instance.GetSlotData());

        // Destroying the rejected listener does not evict the registered one.
        SceneManager.UnloadSceneAsync("Loc_TestDoppio");
        Engine.RunFor(0.2f);
        // Clearing all data means the next save must write the slot again, which shows the
        // registered listener is still active.
        DataSerializer.DeleteAll();
        PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
        Engine.RunFor(0.2f);
        Assert.NotNull(DataManager.Instance.GetSlotData());
        Assert.Empty(Engine.Exceptions);
    }
}
