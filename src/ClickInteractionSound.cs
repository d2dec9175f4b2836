using PubSubSystem;

/// <summary>
/// A clickable zone was used; plays its sound.
/// </summary>
[System.Serializable]
public class ClickInteractionSound : IMessage
{
}
