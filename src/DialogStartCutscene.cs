using PubSubSystem;

/// <summary>
/// A dialogue asks to play the cutscene called <see cref="cutsceneName"/>.
/// </summary>
[System.Serializable]
public class DialogStartCutscene : IMessage
{
    public string cutsceneName;

    /// <summary>
    /// A request for the named cutscene.
    /// </summary>
    public static DialogStartCutscene Create(string cutsceneName)
    {
        return new DialogStartCutscene() { cutsceneName = cutsceneName };
    }
}
