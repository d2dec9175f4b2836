using System.Collections;
using System.Collections.Generic;
using ToolBox.Serialization;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Manages the save/load UI panel display, handling both save and load modes.
/// Displays save data (play time) and coordinates with DataManager for operations.
/// </summary>
public class DataManagerUI : MonoBehaviour
{
    [SerializeField] private GameObject panel;

    [SerializeField] private Button saveButton;
    [SerializeField] private Button loadButton;
    [SerializeField] private RawImage image;
    [SerializeField] private TextMeshProUGUI time;

    /// <summary>
    /// Initializes UI panel to hidden state and subscribes to save completion events
    /// </summary>
    private void Awake()
    {
        panel.SetActive(false);
        // Requires DataManager to exist before this Awake; UpdateData runs as a yielding handler
        // at the end of each save.
        MonoBehaviourSingletonPersistent<DataManager>.Instance.OnSaveEnded += UpdateData;
    }

    /// <summary>
    /// Unsubscribes from events when destroyed
    /// </summary>
    private void OnDestroy()
    {
        MonoBehaviourSingletonPersistent<DataManager>.Instance.OnSaveEnded -= UpdateData;
    }

    /// <summary>
    /// Opens the UI panel in either save or load mode with provided data
    /// </summary>
    /// <param name="data">Save slot data containing time information</param>
    /// <param name="isSave">True for save mode, false for load mode</param>
    public void OpenUI(DataManager.SaveSlotData data, bool isSave)
    {
        panel.SetActive(true);
        saveButton.gameObject.SetActive(isSave);
        loadButton.gameObject.SetActive(!isSave);
        SetData(data);
    }

    /// <summary>
    /// Closes the UI panel
    /// </summary>
    public void CloseUI()
    {
        panel.SetActive(false);
    }

    /// <summary>
    /// Sets the UI components with data from SaveSlotData
    /// </summary>
    /// <param name="data">Save slot data containing time information</param>
    private void SetData(DataManager.SaveSlotData data)
    {
        ClearData();
        // With no save the text stays at the zero value set by ClearData; data is read only when
        // the key exists, which guards against null slot data.
        if (DataSerializer.HasKey(DataManager.SaveVersion))
        {
            this.time.text = Utils.TimeFormatter(data.time);
        }
    }

    /// <summary>
    /// Handles OpenDataUI messages to open UI in save or load mode
    /// </summary>
    /// <param name="message">The message containing open operation type</param>
    public void OnPublish(PubSubSystem.IMessage message)
    {
        if (message is OpenDataUI)
        {
            OpenDataUI msg = message as OpenDataUI;
            var data = MonoBehaviourSingletonPersistent<DataManager>.Instance.GetSlotData();
            switch (msg.Operation)
            {
                case OpenDataUI.OpenUIOP.Save:
                    OpenUI(data, true);
                    break;
                case OpenDataUI.OpenUIOP.Load:
                    OpenUI(data, false);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Clears UI display
    /// </summary>
    public void ClearData()
    {
        // The texture is only ever cleared; nothing shown here assigns it.
        image.texture = null;
        time.text = Utils.TimeFormatter(0, false);
    }

    /// <summary>
    /// Coroutine that updates UI after save completion
/// </summary>
/// <returns>IEnumerator for coroutine execution</returns>
IEnumerator UpdateData()
    {
        // One frame delay before reading the slot data back from storage.
        yield return null; // wait for save to complete
        var dati = MonoBehaviourSingletonPersistent<DataManager>.Instance.GetSlotData();
        SetData(dati);
    }
}
