/*
 * Makes an NPC sprite clickable to start its dialogue. Start decides once whether the collider is
 * active, and Update applies that flag every frame. Hovering shows the Speak cursor. A click
 * publishes this NPC as an interaction sequence, whose ExecuteInteraction continues the flow with
 * the template's DialogToPlay.
 */
using Articy.LanveNor;
using Articy.Unity;
using PubSubSystem;
using UnityEngine;
using UnityEngine.EventSystems;


[AttachBehaviourByTemplate("NPCClickableDialogTemplate")]
public class NPCClickableDialog : InteractionSequence, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public SpriteRenderer sprite;
    private PolygonCollider2D collider;
    private NPCClickableDialogTemplate articyZone;
    /// <summary>
    /// Defaults to true, and Start recomputes it only when ShowMeIf has script text. With an empty
    /// ShowMeIf, the NPC is clickable even if StartDialogueCondition would fail.
    /// </summary>
    private bool activeCollider = true;
    // Start is called before the first frame update
    void Start()
    {
        articyZone = (NPCClickableDialogTemplate)GetComponent<ArticyReference>().reference;
        collider = GetComponent<PolygonCollider2D>();
        //Enable to call the first time the script
        if (!string.IsNullOrEmpty(articyZone.Template.DisplayCondition.ShowMeIf.RawScript))
        {
            // Evaluated only once, so later story changes do not alter clickability; && skips
            // StartDialogueCondition when ShowMeIf is false.
            activeCollider = articyZone.Template.DisplayCondition.ShowMeIf.CallScript() && articyZone.Template.DialogZoneProperties.StartDialogueCondition.CallScript();
        }
    }

    void Update()
    {
        collider.enabled = activeCollider;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (activeCollider)
        {
            MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().CursorResources.SetCursor(MouseCursor.Speak);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (activeCollider)
        {
            MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().CursorResources.ClearCursor();
        }

    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (activeCollider)
        {
            PubSub.Publish(PSM_InteractionSequence.Create(this));
        }
    }

    public override void ExecuteInteraction()
    {
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(articyZone.Template.DialogZoneProperties.DialogToPlay);
    }   
}
