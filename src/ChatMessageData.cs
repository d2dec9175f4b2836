/*
 * Plain holder for one chat message passed to the UI.
 */
using Articy.Unity;
using UnityEngine;

public class ChatMessageData
{
    public Sprite speakerImage;
    public string speakerName;
    public string message;
    public bool isMinigame;
    public bool isAlreadyReadedMessage;
}
