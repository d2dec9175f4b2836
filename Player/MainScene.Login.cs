using UnityEngine;

/// <summary>
/// The login's links to the backend that the scenes hold besides those of MainScene.cs and
/// StartScreen.cs: the RestAPIHandler answers the start screen's ConnectionCheck.
/// </summary>
public static partial class MainScene
{
    static partial void LinkRestApi(GameObject rest);

    /// <summary>
    /// A PubSub listener on the RestAPIHandler calls Info (no argument, as an inspector call) on
    /// ConnectionCheck, which LoginScreen publishes in its Awake. It sits in MainScene so that it
    /// listens before the start screen wakes; Info answers with ConnectionCheckResponse.
    /// </summary>
    static partial void LinkRestApi(GameObject rest)
    {
        RestAPIHandler handler = rest.GetComponent<RestAPIHandler>();
        Listen(rest, _ => handler.Info(), nameof(ConnectionCheck));
    }
}
