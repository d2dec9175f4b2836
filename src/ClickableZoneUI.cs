/*
 * Gives UI objects driven by an EventTrigger the same conditional zone behaviour as the
 * collider-based clickable zone. Update enables or disables the trigger from the click condition.
 * The pointer methods take BaseEventData so they can be assigned as EventTrigger entries. A click
 * is handled at once instead of being published: each outcome picks an output link, one non-null
 * check at the end continues the dialogue flow, and no click sound is published.
 */
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using UnityEngine.EventSystems;
using Articy.LanveNor;


public class ClickableZoneUI : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from the ArticyReference on the same object; everything else reads it
    /// afterwards.
    /// </summary>
    private Conditional_Zone articyZone;

    // Start is called before the first frame update
    void Start()
    {
        articyZone = (Conditional_Zone)GetComponent<ArticyReference>().reference;
    }
    /// <summary>
    /// A disabled EventTrigger receives no pointer events, so turning it off also stops hover
    /// cursors and clicks on this element.
    /// </summary>
    private void Update()
    {
        // Logica per attivare e disattivare event trigger di clickable zones. Controlla ogni frame la ClickCondition e se e falsa disattiva a meno che non ci sia un else

        EventTrigger eventTrigger = GetComponent<EventTrigger>();

        // Controlla se la zona cliccabile dovrebbe essere cliccabile:
        // -> Controlla il campo ClickCondition dell'oggetto Conditional_Zone su Articy
        // -> Se è falso e non c'è una condizione Else, Disattiva event trigger di zona cliccabile

        if (!articyZone.Template.ZoneCondition.ClickCondition.CallScript())
        {
            eventTrigger.enabled = articyZone.Template.ZoneCondition.IfConditionFalse != null; // attiva solo se ha qualcosa dentro il campo IfConditionFalse
        }
        else
        {
            eventTrigger.enabled = true;
        }
    }
    // Controlla il PointerEnter durante il passaggio del cursore e imposta il cursore
    public void OnPointerEnter(BaseEventData eventData)
    {
        // Re-evaluated on hover so the cursor reflects the current story state.
        bool clickCondition = articyZone.Template.ZoneCondition.ClickCondition.CallScript();

        MouseCursor cursorTypeToSet;
        // change cursor texture
        if (MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().IsUsingItem)
        {
            // Holding an item overrides the zone's own cursor settings.
            cursorTypeToSet = MouseCursor.Point;
        }
        else if (clickCondition)
        {
            // used the zone-specific type
            cursorTypeToSet = articyZone.Template.ZoneCondition.CursorIfConditionTrue;

            // if needed, use appropriate link to guess what mouse cursor to use
            if (cursorTypeToSet == MouseCursor.Auto)
            {
                // These checks run in sequence and the last match wins; with no link the cursor
                // stays Auto.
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
                // Every false-branch link type resolves to Inspect.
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
    public void OnPointerExit(BaseEventData eventData)
    {
        if (MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().IsUsingItem)
        {
            // Restores Take rather than clearing the cursor while an item is held.
            MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().CursorResources.SetCursor(MouseCursor.Take);
            return;
        }
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().CursorResources.ClearCursor(); // reset the cursor
    }
    public void OnPointerClick(BaseEventData eventData)
    {
        // Stays null when no branch sets it, for example when the item matches but its
        // InteractionCondition fails; the click then does nothing and the item stays in use.
        ArticyObject outputLink = null;

        // Controlla se il player sta usando un oggetto
        if (MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().IsUsingItem)
        {
            // Compares the zone's required item with the item in use; a mismatch releases the item
            // and follows LinkIfItemInvalid.
            if (articyZone.Template.ZoneCondition.ItemToInteractWith == MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().CurrentlyUsedItem)
            {
                if (articyZone.Template.ZoneCondition.InteractionCondition.CallScript())
                {
                    MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().StopUsingItem();
                    // The item is released before its instruction script runs, and then
                    // LinkIfItemValid becomes the output.
                    articyZone.Template.ZoneCondition.InstructionIfItemValid.CallScript();
                    // Gestisci il link di output se forndito
                    outputLink = articyZone.Template.ZoneCondition.LinkIfItemValid;
                }
            }
            else
            {
                MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().StopUsingItem();
                outputLink = articyZone.Template.ZoneCondition.LinkIfItemInvalid;
            }
        }
        else
        {
            // Under a true click condition, OnClickInstruction runs first with the scene handler
            // as its argument, then IfConditionTrue is followed. Under a false one, only
            // IfConditionFalse is followed and no script runs.
            if (articyZone.Template.ZoneCondition.ClickCondition.CallScript())
            {
                // Gestisci lo Script Always su terminazione se esiste
                articyZone.Template.ZoneCondition.OnClickInstruction.CallScript(MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler());
                // Gestisci il link di output se forndito
                outputLink = articyZone.Template.ZoneCondition.IfConditionTrue;
            }
            else
            {
                outputLink = articyZone.Template.ZoneCondition.IfConditionFalse;
            }
        }
        // Every branch meets here, so ContinueFlow is called at most once per click. Example: a
        // false condition with a false-branch link continues to that link.
        if (outputLink != null)
        {
            MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(outputLink);
        }
    }
}
