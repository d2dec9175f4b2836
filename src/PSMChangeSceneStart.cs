/*
 * Message published when a scene change begins, naming the scene being left and the scene being
 * loaded.
 */
using PubSubSystem;
using UnityEngine;


public class PSMChangeSceneStart : IMessage
{
    public string oldScene;
    public string newScene;
    public static PSMChangeSceneStart Create(string oldScene, string newScene) => new PSMChangeSceneStart() { oldScene = oldScene, newScene = newScene };

}
