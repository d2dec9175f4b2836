using PubSubSystem;

/// <summary>
/// The game has been finished.
/// </summary>
[System.Serializable]
public class PSM_UpdateEndGame : IMessage
{
}
