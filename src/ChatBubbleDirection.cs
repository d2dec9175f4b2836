/// <summary>
/// A global-namespace enum separate from Articy.LanveNor.ChatBubbleDirection, with implicit values
/// Left 0 and Right 1.
/// </summary>
public enum ChatBubbleDirection
{
    Left,
    Right
}
