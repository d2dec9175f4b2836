using System;

namespace PubSubSystem
{
    /// <summary>
    /// Base of messages that exist once: every sender fills and publishes the same instance.
    /// </summary>
    [Serializable]
    public abstract class PubSubSingletonMessage<T> : IMessage where T : PubSubSingletonMessage<T>, new()
    {
        private static T instance;

        /// <summary>
        /// Returns the shared instance of <typeparamref name="T"/>, created on first use.
        /// </summary>
        public static T GetInstance()
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
}
