/*
 * Raises onInteract when a published ArticyItemClicked message names the configured Articy item.
 * Start subscribes to that message type.
 */
using Articy.LanveNor;
using Articy.Unity;
using PubSubSystem;
using UnityEngine;
using UnityEngine.Events;

public class ArticyItemInteraction : MonoBehaviour, ISubscriber
{
    [ArticyTypeConstraint(typeof(Item))]
    public ArticyRef item;

    public UnityEvent onInteract;

    public void Start()
    {
        PubSub.Subscribe(this, typeof(ArticyItemClicked));
    }

    public void OnPublish(IMessage message)
    {
        if (message is ArticyItemClicked interactionMsg)
        {
            // The match is by technical name only, so any clicked item with the same name triggers
            // the event.
            if (interactionMsg.itemTechnicalName == item.GetObject().TechnicalName)
            {
                onInteract?.Invoke ();
            }
        }
    }
}
