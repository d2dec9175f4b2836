/*
 * Plays the opening cutscene's dialogue through an articy flow player and hands the story back to
 * the scene handler when the cutscene ends. The flow starts only after the screen's transition-in
 * completes. At each pause, textBox shows the paused object's text and any cutscene-start events
 * on that object are published. A click or a CutscenePausedMessage advances the flow. A
 * CutsceneEndedMessage shows the player UI again, continues the scene flow from
 * endCutsceneDialogToPlay and destroys the cutscene object.
 */
using Articy.Unity;
using Articy.Unity.Interfaces;
using PubSubSystem;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(ArticyFlowPlayer))]
[RequireComponent(typeof(RectTransform))]
public class CutsceneInizialeDialogHandler : MonoBehaviour, IArticyFlowPlayerCallbacks, ISubscriber, IPointerClickHandler
{
    private ArticyFlowPlayer flowPlayer;
    public ArticyRef dialogToPlay;
    public ArticyRef endCutsceneDialogToPlay;

    public TextMeshProUGUI textBox;

    public CutsceneFragment cutsceneRef;
    /// <summary>
    /// True while the text animation runs; a click then completes the animation instead of
    /// advancing.
    /// </summary>
    private bool isPlayingTextAnim;

    private void Start()
    { 
        // Hides the player UI for the whole cutscene; HandleCutsceneEndend shows it again.
        PubSub.Publish(PSMShowHidePlayerUI.Create(false));
        flowPlayer = GetComponent<ArticyFlowPlayer>();
        PubSub.Subscribe(this, typeof(CutscenePausedMessage));
        PubSub.Subscribe(this, typeof(CutsceneEndedMessage));
        PubSub.Subscribe(this, typeof(PSMTextAnimationState));
    }

    private void OnEnable()
    {
        // Subscribed in OnEnable and removed in OnDisable, so a disabled handler neither hides the
        // UI nor starts the dialogue on a transition.
        ScreenTransitionEffect.OnTransitionInStarted += ScreenTransitionEffect_OnTransitionInStarted;
        ScreenTransitionEffect.OnTransitionInCompleted += ScreenTransitionEffect_OnTransitionInCompleted;
    }

    private void OnDisable()
    {
        ScreenTransitionEffect.OnTransitionInStarted -= ScreenTransitionEffect_OnTransitionInStarted;
        ScreenTransitionEffect.OnTransitionInCompleted -= ScreenTransitionEffect_OnTransitionInCompleted;
    }

    private void ScreenTransitionEffect_OnTransitionInStarted()
    {
        PubSub.Publish(PSMShowHidePlayerUI.Create(false));
    }

    private void ScreenTransitionEffect_OnTransitionInCompleted()
    {
        // Assigning StartOn points the flow player at the opening dialogue once the transition-in
        // has completed.
        flowPlayer.StartOn = dialogToPlay.GetObject();
    }

    public void DialogStepForward()
    {
        flowPlayer.Play();
    }

    public void HandleCutsceneEndend()
    {
        PubSub.Publish(PSMShowHidePlayerUI.Create(true));
        GameManager.Instance.GetSceneHandler().ContinueFlow(endCutsceneDialogToPlay.GetObject());
        // The cutscene object is destroyed only after the scene handler has received the follow-up
        // dialogue.
        Destroy(cutsceneRef.gameObject);
    }

    public void OnFlowPlayerPaused(IFlowObject aObject)
    {
        // Dialogue and flow-fragment containers have no line to show, so Play moves the flow
        // straight into them.
        if (aObject is IDialogue || aObject is IFlowFragment)
        {
            flowPlayer.Play();
            return;
        }
        else if (aObject is  Articy.LanveNor.IObjectWithFeatureLocationChangeWithDelay objectWithFeatureLocationChangeWithDelay)
        {
            // A delayed location change passes its location to the scene handler and ends handling
            // of this pause without showing any text.
            GameManager.Instance.GetSceneHandler().ContinueFlow(objectWithFeatureLocationChangeWithDelay.GetFeatureLocationChangeWithDelay().Location);
            return;
        }

        // An object without text clears the box instead of leaving the previous line on screen.
        string text = string.Empty;

        if (aObject is IObjectWithText objectWithText)
        {       
            text = objectWithText.Text;
        }

        textBox.SetText(text);

        Articy.LanveNor.IObjectWithFeatureGameEventList objectWithFeatureGameEvent = aObject as Articy.LanveNor.IObjectWithFeatureGameEventList;

        if (objectWithFeatureGameEvent != null)
        {
            // Each StartCutsceneGameEvent in the list publishes its own DialogStartCutscene, and
            // other event types are ignored.
            foreach (ArticyObject gameEvent in objectWithFeatureGameEvent.GetFeatureGameEventList().GameEvents)
            {
                if (gameEvent is Articy.LanveNor.StartCutsceneGameEvent start)
                {
                    PubSub.Publish(DialogStartCutscene.Create((string)start.getProp("CutsceneName.CutsceneName")));
                }
            }
        }
    }

    public void OnBranchesUpdated(IList<Branch> aBranches)
    {
        // Branches are not used; the flow moves on only through Play.
        return;
    }

    public void OnPublish(IMessage message)
    {
        if (message is PSMTextAnimationState state)
        {
            // completed being false means an animation is still running, so isPlayingTextAnim
            // stores its inverse.
            isPlayingTextAnim = !state.completed;
        }
        else if (message is CutscenePausedMessage)
        {
            DialogStepForward();
        }
        else if (message is CutsceneEndedMessage)
        {
            HandleCutsceneEndend();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // A click during the text animation finishes it, and the next click advances the dialogue.
        if (isPlayingTextAnim)
            textBox.GetComponent<TextAnimatorTextMeshPro>().CompleteTextAnimation();
        else
            DialogStepForward();
    }
}
