namespace PubSubSystem
{
    /// <summary>
    /// Receives the messages of the types it subscribed to with <see cref="PubSub.Subscribe"/>.
    /// </summary>
    public interface ISubscriber
    {
        /// <summary>
        /// Called synchronously by <see cref="PubSub.Publish"/> for every published message of a
        /// subscribed type.
        /// </summary>
        void OnPublish(IMessage message);
    }
}
