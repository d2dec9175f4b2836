using PubSubSystem;

/// <summary>
/// The Cynerex app shows a line.
/// </summary>
[System.Serializable]
public class PSMCynerexAppSpeaking : IMessage
{
    public string dialogLine;

    /// <summary>
    /// A message with the given line.
    /// </summary>
    public static PSMCynerexAppSpeaking Create(string dialogLine)
    {
        return new PSMCynerexAppSpeaking() { dialogLine = dialogLine };
    }
}
