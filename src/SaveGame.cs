/*
 * Message with no data; Create returns a new instance on each call.
 */
using PubSubSystem;
using UnityEngine;

public class SaveGame : IMessage
{
    public static SaveGame Create() => new SaveGame();
}
