/*
 * Message with no data; Create returns a new instance on each call.
 */
using PubSubSystem;
using UnityEngine;

public class EndGame : IMessage
{
	public static EndGame Create() => new EndGame();
}
