using PubSubSystem;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The save area of the scenes: the SaveListeners of GameManagerSaveData and DataManager, the
/// DataManagerUI panel, the first-playthrough error canvas, the new game's start date
/// (PSM_UpdateNewGame → DataManager.NewGame), the indicators sent to the server with the
/// autosave (onCanSave) and at the story's end (GameState.EndGameShowCredits, which also ends the
/// game and goes back to the main menu), and the main menu's Continua and
/// CancellaDati buttons (DataOPMessage Load and Delete, enabled by DataButtonEnabler while a save
/// exists), linked as the Unity scenes would link them.
/// </summary>
public static partial class MainScene
{
    /// <summary>SaveListener key of GameManagerSaveData (the story state).</summary>
    public const string GameSaveKey = "GameManager_GameManagerSaveData";

    /// <summary>SaveListener key of DataManager: its object name plus its type, the key GetSlotData reads.</summary>
    public const string SlotSaveKey = "DataManager_DataManager";

    /// <summary>The save/load panel (opened by OpenDataUI).</summary>
    public static DataManagerUI DataUI;

    /// <summary>The canvas DataManager.OnPartitaIniziataError shows (object "PartitaIniziata").</summary>
    public static Canvas PartitaIniziata;

    /// <summary>The main menu's Continue button (DataOPMessage Load).</summary>
    public static Button ContinueButton;

    static partial void BuildMenuSaves(Transform menuPanel);

    static partial void BuildSaveUI(Transform canvas)
    {
        // The listeners sit beside their ISaveable (SaveListener takes the first ISaveable on its object).
        AddSaveListener(DataManager.gameObject, SlotSaveKey, DataManager.SaveLoadPhase.PrePresentation);
        AddSaveListener(GameManager.gameObject, GameSaveKey, DataManager.SaveLoadPhase.PreSceneLoad);

        // The quest texts GameManagerSaveData saves are the quest panel's, when the dialogue UI has one.
        SaveData.questTitle = QuestUI != null ? QuestUI.titleTextBox : Text("QuestTitle", canvas, "");
        SaveData.questDescription = QuestUI != null ? QuestUI.descriptionTextBox : Text("QuestDescription", canvas, "");
        // Autosave once a scene change lands in a playable scene.
        SaveData.onCanSave.AddListener(() => Publish(DataOPMessage.DataOp.Save));
        SaveData.onCanSave.AddListener(SaveData.SendIndicatoriRequest);
        // The story's end: the indicators go to the server, the game is recorded completed and saved, the main menu is back.
        VariableListener(GameManager.transform, "GameState.EndGameShowCredits", () =>
        {
            SaveData.SendIndicatoriRequest();
            DataManager.EndGame();
            GameManager.EndGameBackToMainMenu();
        });

        GameObject root = Ui("DataUI", canvas);
        DataUI = root.AddComponent<DataManagerUI>();
        GameObject panel = Ui("DataPanel", root.transform);
        SetField(DataUI, "panel", panel);
        SetField(DataUI, "saveButton", Button("SaveButton", panel.transform, () => { Publish(DataOPMessage.DataOp.Save); DataUI.CloseUI(); }));
        SetField(DataUI, "loadButton", Button("LoadButton", panel.transform, () => { Publish(DataOPMessage.DataOp.Load); DataUI.CloseUI(); }));
        SetField(DataUI, "image", Ui("DataImage", panel.transform).AddComponent<RawImage>());
        SetField(DataUI, "time", Text("DataTime", panel.transform, ""));
        Button("CloseDataUI", panel.transform, DataUI.CloseUI);
        Listen(root, DataUI.OnPublish, nameof(OpenDataUI));
        SetField(DataManager, "ui", DataUI);

        GameObject error = Ui("PartitaIniziata", canvas);
        PartitaIniziata = error.AddComponent<Canvas>();
        Text("PartitaIniziataText", error.transform, "Partita già iniziata");
        Button("ChiudiPartitaIniziata", error.transform, () => error.SetActive(false));
        error.SetActive(false);
        SetField(DataManager, "PartitaIniziata", PartitaIniziata);
        Listen(DataManager.gameObject, _ => DataManager.OnPartitaIniziataError(), nameof(OpenErrorePartitaIniziata));
        Listen(DataManager.gameObject, _ => DataManager.NewGame(), nameof(PSM_UpdateNewGame));

        // The pause menu opens the panel in save mode.
        Transform pausePanel = PauseMenu != null ? PauseMenu.transform.Find("PausePanel") : null;
        if (pausePanel != null)
        {
            Button("SalvaPartita", pausePanel, () => PubSub.Publish(new OpenDataUI { Operation = OpenDataUI.OpenUIOP.Save }));
        }
    }

    static partial void BuildMenuSaves(Transform menuPanel)
    {
        ContinueButton = Button("Continua", menuPanel, () => Publish(DataOPMessage.DataOp.Load));
        EnableIfSaved(ContinueButton);
        EnableIfSaved(Button("CancellaDati", menuPanel, () => Publish(DataOPMessage.DataOp.Delete)));
    }

    private static void AddSaveListener(GameObject go, string key, DataManager.SaveLoadPhase phase)
    {
        SaveListener listener = go.AddComponent<SaveListener>();
        SetField(listener, "key", key);
        SetField(listener, "phase", phase);
    }

    private static void EnableIfSaved(Button button)
    {
        DataButtonEnabler enabler = button.gameObject.AddComponent<DataButtonEnabler>();
        SetField(enabler, "button", button);
        SetField(enabler, "IfSaveExist", true);
    }

    private static void Publish(DataOPMessage.DataOp operation)
    {
        PubSub.Publish(new DataOPMessage { Operation = operation });
    }
}
