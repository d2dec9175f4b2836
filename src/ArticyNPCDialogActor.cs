/*
 * Reads this object's NPC actor entry from the dialogue database once in Awake. It copies the
 * speaker's display name and the side its chat bubble opens on into public fields, so other code
 * can read plain values.
 */
using Articy.LanveNor;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;



[AttachBehaviourByTemplate("NPCDialogActor")]
public class ArticyNPCDialogActor : MonoBehaviour
{   
    public string speakerName;
    public ChatBubbleDirection bubbleDirection = ChatBubbleDirection.Right;
    private void Awake()
    {
        // Recupera il reference da articy
        NPCDialogActor npcDialogActor = (NPCDialogActor)GetComponent<ArticyReference>().reference;
        // A speaker entity without a display name makes the as-cast null, so reading DisplayName
        // throws.
        speakerName = (npcDialogActor.Template.NPCDialogActorProperties.SpeakerEntity as IObjectWithDisplayName).DisplayName;
        // Variabile that contains the Articy value of speaker direction enum
        Articy.LanveNor.ChatBubbleDirection articyDirection = npcDialogActor.Template.NPCDialogActorProperties.ChatBubbleDirection;
        // Switches the value
        switch (articyDirection)
        {
            // Values other than Left and Right leave bubbleDirection as it was before Awake, which
            // is Right by default.
            case Articy.LanveNor.ChatBubbleDirection.Left:
                bubbleDirection = ChatBubbleDirection.Left;
                break;
            case Articy.LanveNor.ChatBubbleDirection.Right:
                bubbleDirection = ChatBubbleDirection.Right;
                break;
        }
    }
}
