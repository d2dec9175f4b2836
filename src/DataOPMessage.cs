using PubSubSystem;

/// <summary>
/// Asks DataManager to save, load or delete the game data.
/// </summary>
[System.Serializable]
public class DataOPMessage : IMessage
{
    /// <summary>
    /// The operations on the game data.
    /// </summary>
    public enum DataOp { Save, Load, Delete }

    public DataOp Operation;
}
