using ToolBox.Serialization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Automatically enables/disables UI buttons based on whether save data exists.
/// Checks for the presence of save data and adjusts button interactability accordingly.
/// </summary>
public class DataButtonEnabler : MonoBehaviour
{
    [SerializeField] private Button button;
    [SerializeField] private bool IfSaveExist;

    /// <summary>
    /// Updates button interactability based on save data existence
    /// </summary>
    private void Update()
    {
        // Polled every frame so the button follows saves and deletions without events; IfSaveExist
        // picks whether a save enables or disables it.
        if (IfSaveExist)
            button.interactable = DataSerializer.HasKey(DataManager.SaveVersion);
        else
            button.interactable = !DataSerializer.HasKey(DataManager.SaveVersion);
    }
}
