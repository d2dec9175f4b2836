using PubSubSystem;

/// <summary>
/// The playing cutscene paused on a dialogue line.
/// </summary>
[System.Serializable]
public class CutscenePausedMessage : IMessage
{
}
