using PubSubSystem;

/// <summary>
/// A new game starts.
/// </summary>
[System.Serializable]
public class PSM_UpdateNewGame : IMessage
{
}
