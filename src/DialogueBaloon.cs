/*
 * Turns a click on the dialogue balloon into one of two actions: finish the line still being
 * typed, or advance the dialogue. HandleTextAnimationState keeps the typing flag in step with each
 * PSMTextAnimationState message.
 */
using UnityEngine;
using PubSubSystem;
using UnityEngine.EventSystems;
using Febucci.UI;
using Articy.LanveNor;

public class DialogueBaloon : MonoBehaviour, IPointerClickHandler
{
    [SerializeField] public TextAnimatorPlayer textAnim;
    private bool isPlayingTextAnim = false;


    public void HandleTextAnimationState(IMessage message)
    {
        if(message is PSMTextAnimationState stateMessage)
        {
            isPlayingTextAnim = !stateMessage.completed;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isPlayingTextAnim)
        {
            textAnim.SkipTypewriter();
            // Completing the animation publishes completed true, so the next click steps forward.
            textAnim.GetComponent<ITextAnimation>().CompleteTextAnimation();
        } else
        {
            GameManager.Instance.GetSceneHandler().DialogStepForward();
        }
    }
}
