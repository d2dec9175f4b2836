/*
 * Pub-sub message with no data signalling that a transition-in started.
 */
using PubSubSystem;

[System.Serializable]
public class TransitionInStarted : IMessage
{
    public static TransitionInStarted Create()
    {
        TransitionInStarted newPSM = new TransitionInStarted();

        return newPSM;
    }
}
