/*
 * Message published after a scene finishes loading, naming the previous and the new scene. The
 * previous name can be empty.
 */
using PubSubSystem;
using UnityEngine;

public class PSMChangeSceneEnd : IMessage
{
    public string oldScene;
    public string newScene;
    public static PSMChangeSceneEnd Create(string oldScene, string newScene) => new PSMChangeSceneEnd() { oldScene = oldScene, newScene = newScene };
}
