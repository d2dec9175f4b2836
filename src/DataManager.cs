using System;
using System.Collections;
using System.Collections.Generic;
using ToolBox.Serialization;
using UnityEngine;
using UnityEngine.Events;
using static DataOPMessage;

/// <summary>
/// Manages saving and loading game data. Handles scene-based listeners, UI interactions,
/// and coordinates save/load operations with timing.
/// </summary>
public class DataManager : MonoBehaviourSingletonPersistent<DataManager>, PubSubSystem.ISubscriber, ISaveable
{
    /// <summary>
    /// Data persisted per slot. OnSave writes time and both dates but never this completato flag,
    /// so it comes back as false after a load.
    /// </summary>
    public class SaveSlotData : IData
    {
        public float time;
        public bool completato;
        public DateTime dataInizio; // Inizio della partita corrente
        public DateTime dataFine; // Fine della partita corrente
    }

    /// <summary>
    /// PreSceneLoad listeners load before OnLoadScene is awaited and PrePresentation listeners
    /// after it, so only the second group can rely on objects of the loaded scene.
    /// </summary>
    public enum SaveLoadPhase { PrePresentation, PreSceneLoad };
    private Dictionary<string, SaveListener> preScene;
    private Dictionary<string, SaveListener> PrePresentation;

    /// Gets the save version identifier for data validation
    public static string SaveVersion { get { return "Save_Version"; } }

    /// Gets whether the player is currently in their first playthrough
    public bool InFirstPlaythrough { get { return !gameAlreadyCompleted && iniziato; } }

    /// <summary>
    /// Runs save and load coroutines in append order, so a Load published during a Save waits for
    /// that Save to finish.
    /// </summary>
    private CoroutineCoordinator coord;
    public CoroutineCoordinator.YieldingEventHandler OnSaveStarted;
    public CoroutineCoordinator.YieldingEventHandler OnSaveEnded;
    public CoroutineCoordinator.YieldingEventHandler OnPreLoad;
    public CoroutineCoordinator.YieldingEventHandler OnLoadScene;
    public CoroutineCoordinator.YieldingEventHandler OnLoadEnded;

    [SerializeField] private DataManagerUI ui;
    [SerializeField] private Canvas PartitaIniziata;
    [SerializeField] private Camera screenshotCamera;

    public bool gameAlreadyCompleted = false;
    public float currentTime = 0;
    public bool completato = false;
    public bool iniziato = false;
    public int volteCaricamento = 0;

    public DateTime dataInizio;
    public DateTime dataFine;

    /// Event triggered when data save operation completes
    public UnityEvent onSaveDataCompleted;
    /// Event triggered when data load operation completes
    public UnityEvent onLoadDataCompleted;

    public bool  pausedGame =false;

    /// <summary>
    /// Initializes the DataManager singleton and sets up coordinator and subscriptions
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        preScene = new Dictionary<string, SaveListener>();
        PrePresentation = new Dictionary<string, SaveListener>();

        coord = new CoroutineCoordinator(this, false);

        PubSubSystem.PubSub.Subscribe(this, typeof(DataOPMessage));
    }

    /// <summary>
    /// Updates game time tracking, excluding time on start screen
    /// </summary>
    private void Update()
    {
        // Recomputed every frame because scenes load additively; time accrues only while no loaded
        // scene is the start screen.
        bool startscreen = false;

        // Matches scene names against NomiLocation strings, so a renamed scene silently stops
        // pausing the clock.
        for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; ++i)
            if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == NomiLocation.StartScreen)
            {
                startscreen = true;
            }

        if (!pausedGame && !startscreen)
        {
            currentTime += Time.deltaTime;
        }
    }
    /// <summary>
    /// Handles incoming PubSub messages for save/load operations
    /// </summary>
    /// <param name="message">The message to process</param>
    public void OnPublish(PubSubSystem.IMessage message)
    {
        if (message is DataOPMessage)
        {
            switch ((message as DataOPMessage).Operation)
            {
                case DataOp.Save:
                    // Save and Load are queued, but Delete runs at once and can interleave with a
                    // queued save.
                    coord.Append(SaveData());
                    break;
                case DataOp.Load:
                    coord.Append(LoadData());
                    break;
                case DataOp.Delete:
                    DeleteData();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Starts a new game and records the start time
    /// </summary>
    public void NewGame()
    {
        dataInizio = DateTime.Now;
    }

    /// <summary>
    /// Ends the current game, records end time, and saves the game
    /// </summary>
    public void EndGame()
    {
        dataFine = DateTime.Now;
        // Sets both flags, so InFirstPlaythrough turns false before the save is published.
        gameAlreadyCompleted = completato = true;
        PubSubSystem.PubSub.Publish(new DataOPMessage { Operation = DataOp.Save });
    }

    /// <summary>
    /// Deletes save data if not in first playthrough, otherwise shows error
    /// </summary>
    public void DeleteData()
    {
        // Refuses while a first run is in progress; the UI is cleared before the serializer, so
        // display and storage stay in step.
        if(InFirstPlaythrough)
        {
            PubSubSystem.PubSub.Publish(new OpenErrorePartitaIniziata());
            return;
        }
        
        ui.ClearData();
        DataSerializer.DeleteAll();
    }

    /// <summary>
    /// Coroutine that saves game data including pre-scene and pre-presentation listeners
    /// </summary>
    IEnumerator SaveData()
    {
        // The version key is written first; its presence is what DataButtonEnabler and
        // DataManagerUI test for "a save exists".
        DataSerializer.Save(SaveVersion, Application.version);
        // Subscribers get a chance to finish (for example a screenshot) before any listener is
        // asked for data.
        if (OnSaveStarted != null) yield return coord.WaitForEndOfAction(OnSaveStarted);

        // Keys double as serializer keys, so two listeners with the same key would overwrite each
        // other; registration rejects duplicates.
        foreach (var item in preScene)
        {
            DataSerializer.Save(item.Key, item.Value.Saveable.OnSave());
        }

        foreach (var item in PrePresentation)
        {
            DataSerializer.Save(item.Key, item.Value.Saveable.OnSave());
        }

        onSaveDataCompleted?.Invoke();
        if (OnSaveEnded != null) yield return coord.WaitForEndOfAction(OnSaveEnded);
    }

    /// <summary>
    /// Coroutine that loads game data in two phases (pre-scene and pre-presentation)
    /// </summary>
    IEnumerator LoadData()
    {
        if (OnPreLoad != null) yield return coord.WaitForEndOfAction(OnPreLoad);
        foreach (var item in preScene)
        {
            // Load with a key never saved passes whatever DataSerializer.Load returns straight to
            // OnLoad, which must cope with it.
            item.Value.Saveable.OnLoad(DataSerializer.Load<IData>(item.Key));
        }
        // Scene switching happens in this wait, between the two listener phases.
        if (OnLoadScene != null) yield return coord.WaitForEndOfAction(OnLoadScene);
        foreach (var item in PrePresentation)
        {
            item.Value.Saveable.OnLoad(DataSerializer.Load<IData>(item.Key));
        }

        onLoadDataCompleted?.Invoke();
        // Counts completed loads in this session only; it is never saved.
        volteCaricamento++;
        if (OnLoadEnded != null) yield return coord.WaitForEndOfAction(OnLoadEnded);
        // Every load ends with a save, so the version key is rewritten with the running
        // Application.version.
        PubSubSystem.PubSub.Publish(new DataOPMessage { Operation = DataOp.Save });
    }

    /// <summary>
    /// Registers a save listener for specified save phase
    /// </summary>
    /// <param name="listener">The save listener to register</param>
    /// <param name="phase">The save/load phase to register for</param>
    public void Register(SaveListener listener, SaveLoadPhase phase)
    {
        switch (phase)
        {
            case SaveLoadPhase.PrePresentation:
                // PrePresentation logs an error on a duplicate key, while PreSceneLoad below
                // ignores it quietly; in both the first registrant keeps the key.
                if (CheckKey(listener.Key, PrePresentation)) PrePresentation.Add(listener.Key, listener);
                break;
            case SaveLoadPhase.PreSceneLoad:
                if (!preScene.ContainsKey(listener.Key))
                {
                    preScene.Add(listener.Key, listener);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Unregisters a save listener from specified save phase dictionary
    /// </summary>
    /// <param name="listener">The save listener to unregister</param>
    /// <param name="phase">The save/load phase to unregister from</param>
    public void Unregister(SaveListener listener, SaveLoadPhase phase)
    {
        switch (phase)
        {
            case SaveLoadPhase.PrePresentation:
                // Removes only if this exact listener owns the key, so a rejected duplicate being
                // destroyed does not evict the registered one.
                if (PrePresentation.ContainsKey(listener.Key) && listener == PrePresentation[listener.Key]) PrePresentation.Remove(listener.Key);
                break;
            case SaveLoadPhase.PreSceneLoad:
                // Same ownership check as the PrePresentation branch.
                if (preScene.ContainsKey(listener.Key) && listener == preScene[listener.Key])
                {
                    preScene.Remove(listener.Key);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Checks if key already exists in dictionary
    /// </summary>
    /// <param name="key">The key to check for</param>
    /// <param name="dict">The dictionary to check in</param>
    /// <returns>True if key doesn't exist, false if duplicated</returns>
    private bool CheckKey(string key, Dictionary<string, SaveListener> dict)
    {
        if (dict.ContainsKey(key))
        {
            Debug.LogError("duplicated " + key + " key in the dictionary");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Cleans up subscriptions when the DataManager is destroyed
    /// </summary>
    private void OnDestroy()
    {
        PubSubSystem.PubSub.Unsubscribe(this, typeof(DataOPMessage));
    }

    /// <summary>
    /// Creates a SaveSlotData object with current game time and start date
    /// </summary>
    /// <returns>SaveSlotData containing current time and start date</returns>
    public IData OnSave()
    {
        // completato is not copied, so a later OnLoad cannot restore it.
        return new SaveSlotData { time = currentTime,dataInizio=dataInizio,dataFine=dataFine };
    }

    /// <summary>
    /// Loads data and sets current time and start date
    /// </summary>
    /// <param name="data">The save data to load from</param>
    public void OnLoad(IData data)
    {
        // Cast with as: data that is not SaveSlotData gives null and the next line throws.
        SaveSlotData saveData = data as SaveSlotData;
        currentTime = saveData.time;
        dataInizio = saveData.dataInizio;
        dataFine = saveData.dataFine;
    }

    /// <summary>
    /// Loads and returns save slot data from storage
    /// </summary>
    /// <returns>SaveSlotData object or null if not found</returns>
    public SaveSlotData GetSlotData()
    {
        // Key is the object name plus type name, for example "DataManager_DataManager"; renaming
        // the GameObject makes old slot data unreachable.
        DataSerializer.TryLoad(this.name + "_" + GetType().ToString(), out SaveSlotData data);
        return data;
    }

    /// <summary>
    /// Shows the first-playthrough error canvas
    /// </summary>
    public void OnPartitaIniziataError()
    {
        PartitaIniziata.gameObject.SetActive(true);
    }
}

/// <summary>
/// Component that registers/unregisters a save listener with DataManager automatically
/// </summary>
public class SaveListener : MonoBehaviour
{
    private ISaveable saveable;
    [SerializeField] private string key;
    [SerializeField] private DataManager.SaveLoadPhase phase;

    /// <summary>
    /// Gets the unique key used for save/load operations
    /// </summary>
    public string Key { get { return key; } }
    /// <summary>
    /// Gets the ISaveable component attached to this GameObject
    /// </summary>
    public ISaveable Saveable { get { return saveable; } }

    /// <summary>
    /// Initializes saveable component and registers with DataManager singleton
    /// </summary>
    private void Awake()
    {
        // Only the first ISaveable on the GameObject is used; without one, Saveable is null and
        // save or load throws for this key.
        saveable = GetComponent<ISaveable>();
        // Registers in Awake, so the DataManager instance must already exist; otherwise Register
        // is called on a missing instance.
        MonoBehaviourSingletonPersistent<DataManager>.Instance.Register(this, phase);
    }

    /// <summary>
    /// Unregisters from DataManager when the object is destroyed
    /// </summary>
    private void OnDestroy()
    {
        // Unregisters with the phase of the time of registration; changing phase at runtime would
        // leave a stale entry.
        MonoBehaviourSingletonPersistent<DataManager>.Instance.Unregister(this, phase);
    }
}
