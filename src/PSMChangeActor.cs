/*
 * Message with one flag; Create builds a new instance on each call instead of using GetInstance.
 */
using PubSubSystem;

[System.Serializable]
public class PSMChangeActor : IMessage
{
    public bool opening;

    public static PSMChangeActor Create(bool opening)
    {
        return new PSMChangeActor()
        {
            opening = opening
        };
    }
}
