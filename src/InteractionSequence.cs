/*
 * Provides a base component for scene interactions, where each subclass supplies
 * ExecuteInteraction. Also defines a message that carries a reference to one interaction so it can
 * be published through PubSub.
 */
using PubSubSystem;
using UnityEngine;

public class PSM_InteractionSequence : IMessage
{
    public InteractionSequence interactionReference;

    public static PSM_InteractionSequence Create(InteractionSequence interaction)
    {
        return new PSM_InteractionSequence()
        {
            interactionReference = interaction
        };
    }
}

public abstract class InteractionSequence : MonoBehaviour {

	public Vector3 interactionPosition;
    public Vector2 interactablePosition;
	public bool enablePosition = true;
    [Min(0.1f)]
    public float size = 0.4f;

	public abstract void ExecuteInteraction();

}
