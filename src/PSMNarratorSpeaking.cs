using PubSubSystem;

/// <summary>
/// The narrator says a line.
/// </summary>
[System.Serializable]
public class PSMNarratorSpeaking : IMessage
{
    public string dialogLine;

    /// <summary>
    /// A message with the given line.
    /// </summary>
    public static PSMNarratorSpeaking Create(string dialogLine)
    {
        return new PSMNarratorSpeaking() { dialogLine = dialogLine };
    }
}
