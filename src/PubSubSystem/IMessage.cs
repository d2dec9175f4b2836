namespace PubSubSystem
{
    /// <summary>
    /// Marker for everything that can be published through <see cref="PubSub"/>. Subscribers are
    /// chosen by the exact runtime type of the message.
    /// </summary>
    public interface IMessage
    {
    }
}
