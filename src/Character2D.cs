using PubSubSystem;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The player's avatar. While input is enabled, a left click makes it walk to the clicked point,
/// and a clicked interaction (PSM_InteractionSequence) makes it walk to the interaction's position
/// and then run the interaction.
/// </summary>
public class Character2D : MonoBehaviour, ISubscriber
{
    /// <summary>
    /// Walking speed in world units per second.
    /// </summary>
    public float speed = 3f;

    /// <summary>
    /// Raised when the avatar starts a walk.
    /// </summary>
    public UnityEvent onMove = new UnityEvent();

    private bool inputEnabled = true;
    private Vector2 direction = Vector2.down;
    private bool moving;
    private Vector2 target;
    private float arrivalDistance;
    private InteractionSequence pendingInteraction;
    private bool interactionRequested;

    /// <summary>
    /// The way the avatar faces: set on spawn, then the direction of its last walk.
    /// </summary>
    public Vector2 Direction => direction;

    private void OnEnable()
    {
        PubSub.Subscribe(this, typeof(PSM_InteractionSequence));
    }

    private void OnDisable()
    {
        PubSub.Unsubscribe(this, typeof(PSM_InteractionSequence));
    }

    /// <summary>
    /// Lets clicks move the avatar and start interactions.
    /// </summary>
    public void EnableInput()
    {
        inputEnabled = true;
    }

    /// <summary>
    /// Ignores clicks and stops the current walk, dropping a pending interaction.
    /// </summary>
    public void DisableInput()
    {
        inputEnabled = false;
        moving = false;
        pendingInteraction = null;
    }

    /// <summary>
    /// Turns the avatar to face <paramref name="newDirection"/>.
    /// </summary>
    public void SetDirection(Vector2 newDirection)
    {
        direction = newDirection;
    }

    /// <summary>
    /// Walks to the interaction's position first when it has one; otherwise runs it at once.
    /// </summary>
    public void OnPublish(IMessage message)
    {
        if (message is PSM_InteractionSequence sequence && sequence.interactionReference != null && inputEnabled)
        {
            InteractionSequence interaction = sequence.interactionReference;
            // The click that reached the zone is not also a walk to the pointer.
            interactionRequested = true;

            if (interaction.enablePosition)
            {
                pendingInteraction = interaction;
                WalkTo(interaction.interactionPosition, interaction.size);
            }
            else
            {
                pendingInteraction = null;
                moving = false;
                interaction.ExecuteInteraction();
            }
        }
    }

    private void Update()
    {
        if (inputEnabled && !interactionRequested && Input.GetMouseButtonDown(0))
        {
            pendingInteraction = null;
            WalkTo(PointerWorldPosition(), 0f);
        }
        interactionRequested = false;

        if (!moving)
        {
            return;
        }

        Vector2 position = transform.position;
        Vector2 toTarget = target - position;
        float distance = toTarget.magnitude;
        float step = speed * Time.deltaTime;

        if (distance <= arrivalDistance || distance <= step)
        {
            if (distance > arrivalDistance)
            {
                position = target;
            }
            moving = false;
        }
        else
        {
            position += toTarget.normalized * step;
        }
        transform.position = new Vector3(position.x, position.y, transform.position.z);

        if (!moving && pendingInteraction != null)
        {
            InteractionSequence interaction = pendingInteraction;
            pendingInteraction = null;
            interaction.ExecuteInteraction();
        }
    }

    private void WalkTo(Vector2 destination, float stopDistance)
    {
        target = destination;
        arrivalDistance = stopDistance;
        moving = true;

        Vector2 way = destination - (Vector2)transform.position;
        if (way.magnitude > 0f)
        {
            direction = way.normalized;
        }

        onMove?.Invoke();
    }

    private static Vector2 PointerWorldPosition()
    {
        Camera camera = Camera.main;
        return camera != null ? (Vector2)camera.ScreenToWorldPoint(Input.mousePosition) : (Vector2)Input.mousePosition;
    }
}
