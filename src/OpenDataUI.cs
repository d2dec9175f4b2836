using PubSubSystem;

/// <summary>
/// Opens the save panel or the load panel.
/// </summary>
[System.Serializable]
public class OpenDataUI : IMessage
{
    /// <summary>
    /// Which panel to open.
    /// </summary>
    public enum OpenUIOP { Save, Load }

    public OpenUIOP Operation;
}
