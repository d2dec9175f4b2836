/*
 * Holds one conversation entry. Initialize copies the speaker name, last message and picture from
 * the data. OpenChat hands this button to appLink, which the linker sets after Initialize.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ChatConversationButton : MonoBehaviour
{
    public TextMeshProUGUI nome;
    public TextMeshProUGUI lastMessage;
    public Image immagine;

    [HideInInspector] public ChatAppUIControllerLinker appLink;

    public ChatConversationData data;

    public void Initialize(ChatConversationData chatData)
    {
        data = chatData;

        nome.text = chatData.speakerName;
        lastMessage.text = chatData.lastMessage;
        immagine.sprite = chatData.speakerImage;
    }

    public void OpenChat()
    {
        appLink.OpenChat(this);
    }
}
