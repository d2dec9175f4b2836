/*
 * Plain holder describing one chat conversation, built by ChatUIController.
 */
using Articy.Unity;
using UnityEngine;

public class ChatConversationData
{
    public Sprite speakerImage;
    public string speakerName;
    public string lastMessage;
    public bool isForMinigame;

    public ArticyObject articyConversationObject;
}
