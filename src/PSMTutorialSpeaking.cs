using PubSubSystem;

/// <summary>
/// The tutorial shows a line.
/// </summary>
[System.Serializable]
public class PSMTutorialSpeaking : IMessage
{
    public string dialogLine;

    /// <summary>
    /// A message with the given line.
    /// </summary>
    public static PSMTutorialSpeaking Create(string dialogLine)
    {
        return new PSMTutorialSpeaking() { dialogLine = dialogLine };
    }
}
