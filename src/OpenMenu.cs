using PubSubSystem;

/// <summary>
/// Asks the pause menu to toggle (published on Escape).
/// </summary>
[System.Serializable]
public class OpenMenu : IMessage
{
    public bool opening;

    /// <summary>
    /// A message with the given opening flag.
    /// </summary>
    public static OpenMenu Create(bool opening)
    {
        return new OpenMenu() { opening = opening };
    }
}
