using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace PubSubSystem
{
    /// <summary>
    /// Scene component that passes the messages of the listed types to Inspector-linked handlers
    /// such as MainMenu.HideShow(IMessage). It listens while enabled.
    /// </summary>
    public class PubSubListener : MonoBehaviour, ISubscriber
    {
        /// <summary>
        /// Full names of the message classes to receive, for example "OpenOption". They are
        /// resolved each time the component is enabled.
        /// </summary>
        public List<string> messageTypes = new List<string>();

        /// <summary>
        /// Invoked with every received message.
        /// </summary>
        public UnityEvent<IMessage> onMessage = new UnityEvent<IMessage>();

        private readonly List<Type> subscribed = new List<Type>();

        private void OnEnable()
        {
            foreach (string typeName in messageTypes)
            {
                Type type = MessageTypes.Resolve(typeName);
                if (type == null)
                {
                    Debug.LogError("PubSubListener on " + name + ": unknown message type " + typeName);
                    continue;
                }

                PubSub.Subscribe(this, type);
                subscribed.Add(type);
            }
        }

        private void OnDisable()
        {
            foreach (Type type in subscribed)
            {
                PubSub.Unsubscribe(this, type);
            }
            subscribed.Clear();
        }

        /// <summary>
        /// Forwards the message to <see cref="onMessage"/>.
        /// </summary>
        public void OnPublish(IMessage message)
        {
            onMessage?.Invoke(message);
        }
    }
}
