using Articy.LanveNor;
using PubSubSystem;

/// <summary>
/// An actor says a line; dialogLine is the line's localisation key.
/// </summary>
public class PSMActorSpeaking : IMessage
{
    public Actor actor;
    public Emotion emotion;
    public string dialogLine;

    /// <summary>
    /// A line of <paramref name="actor"/> with that emotion.
    /// </summary>
    public static PSMActorSpeaking Create(Actor actor, Emotion emotion, string dialogLine)
    {
        return new PSMActorSpeaking() { actor = actor, emotion = emotion, dialogLine = dialogLine };
    }
}
