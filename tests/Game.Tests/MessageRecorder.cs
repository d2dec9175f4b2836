using System;
using System.Collections.Generic;
using System.Linq;
using PubSubSystem;

/// <summary>Records the published messages of the types it listens to.</summary>
internal sealed class MessageRecorder : ISubscriber
{
    private readonly List<Type> messageTypes = new List<Type>();

    /// <summary>The messages received, in order.</summary>
    public readonly List<IMessage> messages = new List<IMessage>();

    public void OnPublish(IMessage message) => messages.Add(message);

    /// <summary>How many messages of type T were received.</summary>
    public int Count<T>() => messages.OfType<T>().Count();

    /// <summary>Subscribes to the message types (again changes nothing).</summary>
    public void Listen(params Type[] types)
    {
        foreach (Type type in types)
        {
            PubSub.Subscribe(this, type);
            if (!messageTypes.Contains(type)) messageTypes.Add(type);
        }
    }

    /// <summary>Unsubscribes from every type it listens to.</summary>
    public void StopListening()
    {
        foreach (Type type in messageTypes) PubSub.Unsubscribe(this, type);
        messageTypes.Clear();
    }
}
