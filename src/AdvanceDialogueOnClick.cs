/*
 * Turns a pointer click on this object into one step of the scene's dialogue, skipped while
 * isActive is false or inCooldown is set, and raises onDialogForwarded only when the scene handler
 * reports the step happened.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class AdvanceDialogueOnClick : MonoBehaviour,IPointerClickHandler
{
    public bool isActive = true;

    public UnityEvent onDialogForwarded;

    float cooldown = 0.5f;
    bool inCooldown;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (inCooldown)
        {
            return;
        }
        inCooldown = true;
        StartCoroutine(Cooldown());

        if(isActive && GameManager.Instance.GetSceneHandler().DialogStepForward())
        {
            onDialogForwarded?.Invoke();
        }
    }

    /// <summary>
    /// A hidden panel stops the cooldown's coroutine, so the cooldown ends with it.
    /// </summary>
    void OnDisable()
    {
        inCooldown = false;
    }

    System.Collections.IEnumerator Cooldown()
    {
        yield return new WaitForSeconds(cooldown);
        inCooldown = false;
    }
}
