/*
 * Pub-sub message with no data signalling that a transition-out ended.
 */
using PubSubSystem;

[System.Serializable]
public class TransitionOutEnded : IMessage
{
    public static TransitionOutEnded Create()
    {
        TransitionOutEnded newPSM = new TransitionOutEnded();

        return newPSM;
    }
}
