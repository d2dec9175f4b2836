/*
 * Message carrying a read chat message's speaker, text and minigame flag. Create writes all four
 * fields into the object from GetInstance rather than constructing a new one.
 */
using PubSubSystem;
using UnityEngine;

[System.Serializable]
public class ChatMessageReaded : PubSubSingletonMessage<ChatMessageReaded>
{
    public Sprite speakerImage;
    public string speakerName;
    public string message;
    public bool isForMinigame;

    public static ChatMessageReaded Create(Sprite speakerImage, string speakerName, string message, bool isForMinigame)
    {
        var instance = PubSubSingletonMessage<ChatMessageReaded>.GetInstance();
        instance.speakerImage = speakerImage;
        instance.speakerName = speakerName;
        instance.message = message;
        instance.isForMinigame = isForMinigame;
        return instance;
    }
}
