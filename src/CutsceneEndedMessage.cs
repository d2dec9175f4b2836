using PubSubSystem;

/// <summary>
/// The playing cutscene reached its end.
/// </summary>
[System.Serializable]
public class CutsceneEndedMessage : IMessage
{
}
