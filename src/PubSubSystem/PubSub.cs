using System;
using System.Collections.Generic;

namespace PubSubSystem
{
    /// <summary>
    /// The game's message bus. Publish delivers a message at once, on the caller's thread, to the
    /// subscribers of the message's exact type, in the order they subscribed.
    /// </summary>
    public static class PubSub
    {
        private static readonly Dictionary<Type, List<ISubscriber>> subscribers = new Dictionary<Type, List<ISubscriber>>();

        /// <summary>
        /// Adds the subscriber for messages of exactly <paramref name="messageType"/>. Subscribing
        /// twice to the same type changes nothing, so the subscriber is still called once.
        /// </summary>
        public static void Subscribe(ISubscriber subscriber, Type messageType)
        {
            if (subscriber == null || messageType == null)
            {
                return;
            }

            if (!subscribers.TryGetValue(messageType, out List<ISubscriber> list))
            {
                list = new List<ISubscriber>();
                subscribers.Add(messageType, list);
            }

            if (!list.Contains(subscriber))
            {
                list.Add(subscriber);
            }
        }

        /// <summary>
        /// Removes the subscriber from messages of exactly <paramref name="messageType"/>. A
        /// subscriber that was not subscribed is ignored.
        /// </summary>
        public static void Unsubscribe(ISubscriber subscriber, Type messageType)
        {
            if (subscriber == null || messageType == null)
            {
                return;
            }

            if (subscribers.TryGetValue(messageType, out List<ISubscriber> list))
            {
                list.Remove(subscriber);
            }
        }

        /// <summary>
        /// Calls OnPublish of every subscriber of the message's type before returning. Handlers may
        /// publish, subscribe or unsubscribe while it runs: a subscriber removed during the
        /// delivery is not called any more, and one added during it receives only later messages.
        /// Subscribers that are destroyed Unity objects are dropped without a call.
        /// </summary>
        public static void Publish(IMessage message)
        {
            if (message == null)
            {
                return;
            }

            if (!subscribers.TryGetValue(message.GetType(), out List<ISubscriber> list) || list.Count == 0)
            {
                return;
            }

            ISubscriber[] snapshot = list.ToArray();
            foreach (ISubscriber subscriber in snapshot)
            {
                if (!list.Contains(subscriber))
                {
                    continue;
                }

                // A component destroyed without unsubscribing compares equal to null.
                if (subscriber is UnityEngine.Object unityObject && unityObject == null)
                {
                    list.Remove(subscriber);
                    continue;
                }

                subscriber.OnPublish(message);
            }
        }
    }
}
