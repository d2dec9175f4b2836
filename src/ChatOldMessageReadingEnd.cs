/*
 * Fieldless message type; Create just returns whatever GetInstance gives, since there is nothing
 * to fill.
 */
using PubSubSystem;

[System.Serializable]
public class ChatOldMessageReadingEnd : PubSubSingletonMessage<ChatOldMessageReadingEnd>
{
    public static ChatOldMessageReadingEnd Create()
    {
        return PubSubSingletonMessage<ChatOldMessageReadingEnd>.GetInstance();
    }
}
