/*
 * Drives a clickable 2D zone from a conditional zone entry in the dialogue database. Every frame,
 * Update re-runs the zone's click condition to switch its collider on or off. Hovering picks a
 * cursor from that condition, the item in use and the zone's links. A click either resolves the
 * held inventory item against the zone or publishes the zone as an interaction sequence, whose
 * effect is in ExecuteInteraction.
 */
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using UnityEngine.EventSystems;
using Articy.LanveNor;
using PubSubSystem;


[AttachBehaviourByTemplate("Conditional_Zone")]
public class ClickableZone : InteractionSequence, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    /// <summary>
    /// Set in Start from the ArticyReference on the same object; Update and the pointer handlers
    /// read it, so they depend on Start having run.
    /// </summary>
    private Conditional_Zone articyZone;

    // Start is called befvore the first frame update
    void Start()
    {
        articyZone = (Conditional_Zone)GetComponent<ArticyReference>().reference;
    }
    /// <summary>
    /// Because this runs every frame, a change in story state enables or disables the zone on the
    /// next frame without needing any event.
    /// </summary>
    private void Update()
    {
        // Logica per attivare e disattivare collider di clickable zones. Controlla ogni frame la ClickCondition e se e falsa disattiva a meno che non ci sia un else

        PolygonCollider2D collider = GetComponent<PolygonCollider2D>();

        // Controlla se la zona cliccabile dovrebbe essere cliccabile:
        // -> Controlla il campo ClickCondition dell'oggetto Conditional_Zone su Articy
        // -> Se è falso e non c'è una condizione Else, Disattiva collider di zona cliccabile

        if (!articyZone.Template.ZoneCondition.ClickCondition.CallScript())
        {
            collider.enabled = articyZone.Template.ZoneCondition.IfConditionFalse!=null; // attiva solo se ha qualcosa dentro il campo IfConditionFalse
        }
        else
        {
            collider.enabled = true;
        }
    }
    // Controlla il PointerEnter durante il passaggio del cursore e imposta il cursore
    public void OnPointerEnter(PointerEventData eventData)
    {
        // The condition is run again here, not taken from Update, so the cursor matches the story
        // state at the moment of hovering.
        bool clickCondition = articyZone.Template.ZoneCondition.ClickCondition.CallScript();
        MouseCursor cursorTypeToSet;
        // change cursor texture
        if (MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().IsUsingItem)
        {
            // While an item is held, every zone shows Point whatever its condition.
            cursorTypeToSet = MouseCursor.Point;
        }
        else if (clickCondition)
        {
            // used the zone-specific type
            cursorTypeToSet = articyZone.Template.ZoneCondition.CursorIfConditionTrue;

            // if needed, use appropriate link to guess what mouse cursor to use
            if (cursorTypeToSet == MouseCursor.Auto)
            {
                // These checks run in sequence, so when several match, the last one wins; with no
                // true-branch link the cursor stays Auto. Example: Auto with a dialogue link gives
                // Speak.
                if (articyZone.Template.ZoneCondition.IfConditionTrue is IDialogue)
                {
                    cursorTypeToSet = MouseCursor.Speak;
                }
                if (articyZone.Template.ZoneCondition.IfConditionTrue is IDialogueFragment)
                {
                    cursorTypeToSet = MouseCursor.Inspect;
                }
                if (articyZone.Template.ZoneCondition.IfConditionTrue is ILocation)
                {
                    cursorTypeToSet = MouseCursor.Walk;
                }
            }
        }
        else
        {
            // used the zone-specific type
            cursorTypeToSet = articyZone.Template.ZoneCondition.CursorIfConditionFalse;

            // if needed, use appropriate link to guess what mouse cursor to use
            if (cursorTypeToSet == MouseCursor.Auto)
            {
                // In the false branch every link type maps to Inspect, and a missing link leaves
                // the cursor at Auto.
                if (articyZone.Template.ZoneCondition.IfConditionFalse is ILocation)
                {
                    cursorTypeToSet = MouseCursor.Inspect;
                }
                if (articyZone.Template.ZoneCondition.IfConditionFalse is IDialogue)
                {
                    cursorTypeToSet = MouseCursor.Inspect;
                }
                if (articyZone.Template.ZoneCondition.IfConditionFalse is IDialogueFragment)
                {
                    cursorTypeToSet = MouseCursor.Inspect;
                }
            }
        }
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().CursorResources.SetCursor(cursorTypeToSet);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        // Leaving the zone while an item is held restores Take instead of clearing the cursor.
        if (MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().IsUsingItem)
        {
            MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().CursorResources.SetCursor(MouseCursor.Take);
            return;
        }
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().CursorResources.ClearCursor(); // reset the cursor
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // Controlla se il player sta usando un oggetto
        if (MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().IsUsingItem)
        {
            // The zone's required item must be the same object as the item in use. On a match, the
            // item is released only if InteractionCondition passes; otherwise it stays in use and
            // nothing happens.
            if (articyZone.Template.ZoneCondition.ItemToInteractWith == MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().CurrentlyUsedItem)
            {
                if (articyZone.Template.ZoneCondition.InteractionCondition.CallScript())
                {
                    MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().StopUsingItem();
                    articyZone.Template.ZoneCondition.InstructionIfItemValid.CallScript();
                    MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(articyZone.Template.ZoneCondition.LinkIfItemValid);
                }
            }
            else
            {
                // A non-matching item is always released.
                MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().StopUsingItem();
                MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(articyZone.Template.ZoneCondition.LinkIfItemInvalid);
            }
        }
        else
        {
            if (articyZone.Template.ZoneCondition.ClickCondition.CallScript())
            {
                // The click is not acted on here: the zone is published as a
                // PSM_InteractionSequence message, and the work that follows is in
                // ExecuteInteraction.
                PubSub.Publish(PSM_InteractionSequence.Create(this));
            }
            else
            {
                MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(articyZone.Template.ZoneCondition.IfConditionFalse);
            }
        }
    }
    /// <summary>
    /// Does not re-check ClickCondition. It runs OnClickInstruction with the scene handler as its
    /// argument. Then, only if a true-branch link exists, it continues the flow there and publishes
    /// a click sound.
    /// </summary>
    public override void ExecuteInteraction()
    {
        // Gestisci lo Script Always su terminazione se esiste
        articyZone.Template.ZoneCondition.OnClickInstruction.CallScript(MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler());
        // Gestisci il link di output se forndito
        ArticyObject outputLink = articyZone.Template.ZoneCondition.IfConditionTrue;
        if (outputLink != null)
        {
            MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(outputLink);
            PubSub.Publish(new ClickInteractionSound());
        }
    }
}
