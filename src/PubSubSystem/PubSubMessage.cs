using System;
using System.Reflection;
using UnityEngine;

namespace PubSubSystem
{
    /// <summary>
    /// A message chosen in the Inspector by its type name, published on demand.
    /// </summary>
    [Serializable]
    public class PubSubMessage
    {
        /// <summary>
        /// Full name of the message class, for example "SelectSkillPubSubMessage".
        /// </summary>
        public string messageType;

        /// <summary>
        /// Publishes a message of the chosen type: the shared instance for a
        /// <see cref="PubSubSingletonMessage{T}"/>, a new one otherwise.
        /// </summary>
        public void Send()
        {
            Type type = MessageTypes.Resolve(messageType);
            if (type == null)
            {
                Debug.LogError("PubSubMessage: unknown message type " + messageType);
                return;
            }

            MethodInfo getInstance = type.GetMethod("GetInstance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, Type.EmptyTypes, null);
            IMessage message = getInstance != null
                ? (IMessage)getInstance.Invoke(null, null)
                : (IMessage)Activator.CreateInstance(type);

            PubSub.Publish(message);
        }
    }
}
