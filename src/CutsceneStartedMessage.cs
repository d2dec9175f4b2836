using PubSubSystem;

/// <summary>
/// Starts or resumes the cutscene or minigame called <see cref="name"/>.
/// </summary>
[System.Serializable]
public class CutsceneStartedMessage : IMessage
{
    public string name;
}
