/*
 * Shows a step-forward button only after a line has finished typing. Its visibility follows the
 * completed flag of each PSMTextAnimationState passed to ChangeTextAnimationState. While the
 * button is active, hovering it swaps the cursor and clicking it advances the dialogue.
 */
using UnityEngine;
using UnityEngine.UI;
using PubSubSystem;
using UnityEngine.EventSystems;
using Articy.LanveNor;

public class DialogueStepForwardButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public bool isActive = false;

    private void Start()
    {
        // The button starts hidden unless isActive was set true in the Inspector.
        gameObject.SetActive(isActive);
    }

    public void ChangeTextAnimationState(IMessage message)
    {
        if(message is PSMTextAnimationState stateMessage)
        {
            isActive = stateMessage.completed;
            // A false flag, sent when a new line starts typing, hides the button again.
            gameObject.SetActive(isActive);
        }
    }


    public void OnPointerEnter(PointerEventData eventData)
    {
        if (isActive)
        {
            GameManager.Instance.GetSceneHandler().CursorResources.SetCursor(MouseCursor.Point);

        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (isActive)
        {
            GameManager.Instance.GetSceneHandler().CursorResources.ClearCursor();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isActive)
        {
            GameManager.Instance.GetSceneHandler().DialogStepForward();
        }
    }

}
