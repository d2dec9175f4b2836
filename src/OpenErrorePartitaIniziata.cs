using PubSubSystem;

/// <summary>
/// Shows that a game is in progress, so a new game or a delete is refused.
/// </summary>
[System.Serializable]
public class OpenErrorePartitaIniziata : IMessage
{
}
