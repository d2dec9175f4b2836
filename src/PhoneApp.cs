/*
 * Runs one phone app screen. UITelefono instantiates it and calls Initialize, which creates its
 * launcher icon and wires the icon's click to Opening. Opening and Closing flip the open flag at
 * once and queue an animation on the app's own CoroutineCoordinator. When the feedback finishes,
 * the matching UnityEvent fires and any pending one-shot callback runs. Notifica toggles the
 * icon's marker and asks the phone to recount.
 */
using MoreMountains.Feedbacks;
using PubSubSystem;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class PhoneApp : MonoBehaviour
{
    [SerializeField]
    private AppIcon iconPrefab;
    private AppIcon icon;

    public MMF_Player opening;

    [SerializeField]
    private CanvasGroup canvasGroup;
    /// <summary>
    /// Set before the animation is queued, so repeated Opening or Closing calls during a transition
    /// are ignored instead of queued twice.
    /// </summary>
    private bool open;
    public bool IsOpen { get { return open; } }

    public string appName;
    public bool notificaPresente;

    public UnityEvent onOpen;
    public UnityEvent onClose;
    /// <summary>
    /// One-shot: whichever open or close animation finishes next invokes it and then clears it.
    /// </summary>
    public UnityEngine.Events.UnityAction pubSubMessageCallback;

    private UITelefono telefono;

    private CoroutineCoordinator qRoutine;

    private void Awake()
    {
        // Starts invisible and ignoring pointer input.
        canvasGroup.alpha = 0f;
        canvasGroup.blocksRaycasts = false;
        canvasGroup.interactable = false;
        qRoutine = new CoroutineCoordinator(this);
    }

    public void Initialize(UITelefono phone, Transform IconHolder)
    {
        telefono = phone;
        icon = Instantiate(iconPrefab, IconHolder);
        icon.button.onClick.AddListener(Opening);

        // Fill the screen
        RectTransform rT = GetComponent<RectTransform>();
        rT.anchorMin = new Vector2(0, 0);
        rT.anchorMax = new Vector2(1, 1);
        rT.sizeDelta = new Vector2(0, 0);
    }

    public void Opening()
    {
        if (open)
        {
            return;
        }
        
        open = true;
        // Direction is set here and again inside the coroutine, because the queued routine may
        // start only after another routine has changed it.
        opening.Direction = MMFeedbacks.Directions.TopToBottom;
        qRoutine.Append(OpeningAppUI());
    }

    public void Closing()
    {
        if (!open)
        {
            return;
        }

        open = false;
        opening.Direction = MMFeedbacks.Directions.BottomToTop;
        qRoutine.Append(ClosingAppUI());
    }

    public IEnumerator OpeningAppUI()
    {
        opening.Direction = MMFeedbacks.Directions.TopToBottom;
        yield return opening.PlayFeedbacksCoroutine(this.transform.position, feedbacksIntensity: 1.0f);
        onOpen?.Invoke();
        pubSubMessageCallback?.Invoke();
        pubSubMessageCallback = null;
    }

    public IEnumerator ClosingAppUI()
    {
        opening.Direction = MMFeedbacks.Directions.BottomToTop;
        yield return opening.PlayFeedbacksCoroutine(this.transform.position, feedbacksIntensity: 1.0f);
        onClose?.Invoke();
        pubSubMessageCallback?.Invoke();
        pubSubMessageCallback = null;
    }

    public void Notifica(bool value)
    {
        // Apps whose icon has no notifica object skip notifications entirely and never trigger a
        // recount.
        if (icon.notifica == null)
        {
            return;
        }

        // Clearing an absent marker is skipped, which avoids a needless recount. A true value
        // always goes through.
        if (!notificaPresente && !value)
        {
            return;
        }

        icon.notifica.SetActive(value);
        notificaPresente = value;
        telefono.UpdateNotifiche();
    }
}
