/*
 * Runs the phone screen and its apps. Awake instantiates each app prefab, initializes it with this
 * phone and the icon container, and hooks its open and close events to a count of open apps;
 * ButtonCanvas is hidden while any app is open. OpenClose turns OpenTelephoneUI and
 * OpenTelephoneAppUI messages into work queued on one CoroutineCoordinator, so screen fades and
 * app openings run in order. UpdateNotifiche counts apps with a notification present, plays a
 * feedback when that count rises and publishes the count.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MoreMountains.Feedbacks;
using PubSubSystem;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UITelefono : MonoBehaviour
{
    [Header("UI")]
    public CanvasGroup panelTelefono;
    public MMF_Player screenFader;
    public Image screen;

    [Header("Close Button Behaviour")]
    public bool actAsAppHomeButton;

    [Header("Apps Data")]
    [SerializeField]
    private List<PhoneApp> apps;
    /// <summary>
    /// Live app instances created in Awake. Lookups by appName search only this list.
    /// </summary>
    [HideInInspector]
    public List<PhoneApp> loadedApps;
    [HideInInspector]
    public string appToOpen;
    public Transform appContainer;
    public Transform iconContainer;

    public MMF_Player notification;

    public CanvasGroup ButtonCanvas;

    public UnityEvent onOpen;
    public UnityEvent<string> onOpenPost;
    public UnityEvent onClose;

    private Coroutine routine;

    private CoroutineCoordinator qRoutine;

    /// <summary>
    /// Count from the previous UpdateNotifiche call. It starts at zero, so the first nonzero count
    /// plays the feedback.
    /// </summary>
    private int lastNotificationCount;

    private PhoneNotificationChange message = new PhoneNotificationChange();

    /// <summary>
    /// Number of apps whose open animation finished minus those whose close finished, never below
    /// zero.
    /// </summary>
    private int openedApps;

    private void Awake()
    {
        panelTelefono.alpha = 0f;
        panelTelefono.interactable = false;
        qRoutine = new CoroutineCoordinator(this);

        screen.color = Color.black;

        loadedApps = new List<PhoneApp>();

        foreach (var app in apps)
        {
            var instantiatedApp = Instantiate(app, appContainer);
            instantiatedApp.Initialize(this, iconContainer);

            instantiatedApp.onOpen.AddListener(SignOpen);
            instantiatedApp.onClose.AddListener(CountOpen);

            loadedApps.Add(instantiatedApp);
        }
    }

    public PhoneApp GetApp(string appName)
    {
        // SingleOrDefault returns null for an unknown name and throws if two loaded apps share the
        // name.
        return loadedApps.SingleOrDefault(a => a.appName == appName);
    }
    private void SignOpen()
    {
        openedApps++;

        ButtonCanvas.alpha = 0;
        ButtonCanvas.blocksRaycasts = false;
    }
    private void CountOpen()
    {
        openedApps--;
        // Clamped so a close without a matching open cannot drive the count negative and keep the
        // buttons hidden.
        if (openedApps < 0)
        {
            openedApps = 0;
        }
        if (openedApps == 0)
        {
            ButtonCanvas.alpha = 1;
            ButtonCanvas.blocksRaycasts = true;
        }
    }

    public void OpenClose(IMessage message)
    {
        if (message is OpenTelephoneUI openMessage)
        {
            if (openMessage.opening)
            {
                OpenUI();
            }
            else
            {
                CloseUI();
            }
        }
        else if (message is OpenTelephoneAppUI appMessage)
        { 
            // A close event closes only the named app; the phone stays as it is.
            if (!appMessage.opening)
            {
                GetApp(appMessage.appName).Closing();
                return;
            }
            this.appToOpen = appMessage.appName;

            // When the phone is hidden, the screen fade is queued first so the app opens after it.
            if (panelTelefono.alpha == 0)
            {
                qRoutine.Append(OpeningRoutine());
            }
            
            // Queued behind any routine already pending, so the app opens only after earlier work
            // finishes.
            qRoutine.Append(OpenSpecificApp());
        }
    }

    IEnumerator OpenSpecificApp()
    {
        // Waits one frame before reading appToOpen, so a message arriving in the meantime can
        // still replace the name.
        yield return null;

        if (!string.IsNullOrEmpty(appToOpen))
        {
            
            var app = loadedApps.SingleOrDefault(a => a.appName == appToOpen);

            if (app != null)
            {
                app.Opening();
                // Cleared only when an app was found, so an unknown name stays set until it is
                // replaced.
                appToOpen = string.Empty;
            }
        }
    }

    public void OpenUI()
    {
        // An interactable panel counts as already open, and OpenUI then does nothing.
        if (panelTelefono.interactable)
        {
            return;
        }

        qRoutine.Append(OpeningRoutine());
        // Also queued so that a name set earlier by an app message opens once the fade ends. With
        // no name set, it does nothing.
        qRoutine.Append(OpenSpecificApp());
    }

    IEnumerator OpeningRoutine()
    {
        screenFader.Direction = MMFeedbacks.Directions.TopToBottom;
        onOpen?.Invoke();
        yield return screenFader.PlayFeedbacksCoroutine(transform.position);
        routine = null;
    }

    public void CloseUI(bool forceClose = false)
    {
        // Apps close on their own coordinators, so the ClearAll below drops only the phone's
        // pending fades and app openings.
        foreach (var app in loadedApps)
        {
            app.Closing();
        }

        qRoutine.ClearAll();

        // Even when the panel is not interactable, the apps have already been closed and the queue
        // cleared before this return.
        if (!panelTelefono.interactable)
        {
            return;
        }

        qRoutine.Append(ClosingUI());
    }

    IEnumerator ClosingUI()
    {
        screenFader.Direction = MMFeedbacks.Directions.BottomToTop;
        yield return screenFader.PlayFeedbacksCoroutine(transform.position);
        onClose?.Invoke();
        routine = null;
    }

    public void UpdateNotifiche()
    {
        int notifiche = 0;

        foreach (var app in loadedApps)
        {
            notifiche += app.notificaPresente ? 1 : 0;
        }

        // The feedback plays only on a rise: going from 1 to 2 plays it, going from 2 to 1 does
        // not.
        if (notifiche > lastNotificationCount)
        {
            notification.PlayFeedbacks();
        }

        lastNotificationCount = notifiche;

        // A new message carries the count each time, including when the count falls or stays the
        // same.
        PubSub.Publish(new PhoneNotificationChange() { amount = notifiche });
    }
}
