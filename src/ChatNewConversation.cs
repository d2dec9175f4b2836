/*
 * Message wrapping a ChatConversationData; Create stores it in the object GetInstance returns
 * instead of allocating.
 */
using PubSubSystem;

[System.Serializable]
public class ChatNewConversation : PubSubSingletonMessage<ChatNewConversation>
{
    public ChatConversationData data;

    public static ChatNewConversation Create(ChatConversationData data)
    {
        var instance = PubSubSingletonMessage<ChatNewConversation>.GetInstance();
        instance.data = data;
        return instance;
    }
}
