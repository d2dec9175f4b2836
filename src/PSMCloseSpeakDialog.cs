using PubSubSystem;

/// <summary>
/// The dialogue was closed.
/// </summary>
[System.Serializable]
public class PSMCloseSpeakDialog : IMessage
{
    /// <summary>
    /// A new message.
    /// </summary>
    public static PSMCloseSpeakDialog Create()
    {
        return new PSMCloseSpeakDialog();
    }
}
