using PubSubSystem;

/// <summary>
/// The Target app shows a line.
/// </summary>
[System.Serializable]
public class PSMTargetAppSpeaking : IMessage
{
    public string dialogLine;

    /// <summary>
    /// A message with the given line.
    /// </summary>
    public static PSMTargetAppSpeaking Create(string dialogLine)
    {
        return new PSMTargetAppSpeaking() { dialogLine = dialogLine };
    }
}
