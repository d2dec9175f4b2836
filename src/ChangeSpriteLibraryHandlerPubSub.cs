/*
 * Swaps the sprite library on this GameObject when a headphone message arrives: headphones on
 * selects CuffieOn, off restores Base, and any other message is ignored.
 */
using UnityEngine;

[RequireComponent(typeof(ChangeSpriteLibraryHandler))]
public class ChangeSpriteLibraryHandlerPubSub : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so messages handled before Start runs find it unset.
    /// </summary>
    ChangeSpriteLibraryHandler spriteLibrary;

    // Start is called before the first frame update
    void Start()
    {
        spriteLibrary = GetComponent<ChangeSpriteLibraryHandler>();
    }

    public void HandlePubSubMessage(PubSubSystem.IMessage message)
    {
        // A null message or any other message type fails this test and changes nothing.
        if(message as CuffieInterazione is CuffieInterazione interazioneCuffie)
        {
            if(interazioneCuffie.headphoneOn)
                spriteLibrary.Change(SpriteLibraryName.CuffieOn);
            else
                spriteLibrary.Change(SpriteLibraryName.Base);
        }
    }
}
