/*
 * Opens and closes the class timetable sheet with a screen fade, driven by
 * OpenFoglioOrarioLezioniUI messages. OpenClose stores the message's callback and routes to OpenUI
 * or CloseUI. Each of these checks the panel's interactable flag and appends a fade routine to
 * qRoutine. The routine plays screenFader in one direction, fires onOpen or onClose, and then
 * calls the stored callback.
 */
using Articy.Unity;
using MoreMountains.Feedbacks;
using PubSubSystem;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


[Serializable]
public class OpenFoglioOrarioLezioniUI : IMessage
{
    public bool opening;
    /// <summary>
    /// Optional; it is invoked after the fade finishes.
    /// </summary>
    public UnityAction callback;

    public static OpenFoglioOrarioLezioniUI Create(bool opening, UnityAction callback = null) => new OpenFoglioOrarioLezioniUI() { opening = opening, callback = callback };
}

public class UIFoglioOrarioLezioni : MonoBehaviour
{
    public GameObject tutorialPanel;
    public CanvasGroup panelFoglio;
    public MMF_Player screenFader;
    private Coroutine routine;
    public UnityEvent onOpen;
    public UnityEvent onClose;
    private CoroutineCoordinator qRoutine;
    
    private UnityAction pubSubMessagecallback;

    void Awake()
    {
        // The sheet starts hidden and non-interactive. OpenUI and CloseUI treat
        // panelFoglio.interactable as the open state.
        panelFoglio.alpha = 0f;
        panelFoglio.interactable = false;

        qRoutine = new CoroutineCoordinator(this);
    }


    public void OpenClose(IMessage message)
    {
        if (message is OpenFoglioOrarioLezioniUI openClose)
        {
            // Overwritten by every message, even with null, so only the latest message's callback
            // runs.
            pubSubMessagecallback = openClose.callback;

            if (openClose.opening)
                OpenUI();
            else
                CloseUI();
        }
    }

    public void ShowTutorial()
    {
        // The tutorial is shown only while the story flag for finding the timetable symbol is
        // still false.
        if (!ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>("GameState.simboloTargetFoglioOrarioLezioniTrovato", true))
        {
            tutorialPanel.gameObject.SetActive(true);
        }
    }

    public void OpenUI()       
    {
        if (panelFoglio.interactable)
        {
            return;
        }

        qRoutine.Append(OpeningRoutine());
    }

    private IEnumerator OpeningRoutine()
    {
        screenFader.Direction = MMFeedbacks.Directions.TopToBottom;
        // onOpen fires before the fade plays, whereas onClose fires after it.
        onOpen?.Invoke();
        yield return screenFader.PlayFeedbacksCoroutine(transform.position);
        pubSubMessagecallback?.Invoke();
        this.routine = null;
    }

    public void CloseUI()
    {
        // ClearAll runs before the guard, so it is applied even when the sheet is already closed.
        qRoutine.ClearAll();
        
        if (!panelFoglio.interactable)
        {
            return;
        }

        qRoutine.Append(ClosingUI());
    }

    private IEnumerator ClosingUI()
    {
        screenFader.Direction = MMFeedbacks.Directions.BottomToTop;
        yield return screenFader.PlayFeedbacksCoroutine(transform.position);
        this.onClose?.Invoke();
        pubSubMessagecallback?.Invoke();
        this.routine = null;     
    }
}
