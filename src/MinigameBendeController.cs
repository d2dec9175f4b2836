/*
 * Runs a bandage-dragging minigame. PlayMinigame moves to the next TargetBenda, derives esito from
 * two Articy booleans and hides the cursor behind the braccio feedback, which then follows the
 * mouse in Update. SourceClick spawns a DragFollowCurve bandage aimed at the current target.
 * Reaching the target plays bendaggio, adds caduta when esito is false, then publishes a
 * CutsceneStartedMessage. Returning to the start discards the bandage instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Playables;
using Articy.LanveNor.GlobalVariables;
using PubSubSystem;

using MoreMountains.Feedbacks;

public class MinigameBendeController : MonoBehaviour
{
    public RectTransform source;
    public TargetBenda[] targets;
    TargetBenda currentTarget;

    public DragFollowCurve bandage;
    public GameObject tutorialPanel;

    /// <summary>
    /// One-based count of PlayMinigame calls since the last enable. OnEnable resets it to 0.
    /// </summary>
    int current = 0;

    [Header("Test")]
    public string VariabileVeroPaolo;
    public string variabileSceltaAndrea;
    public bool esito;

    public bool draggable = false;

    public PlayableDirector director;
    private DragFollowCurve currentBandage;
    [SerializeField] private MMF_Player braccio;

    private void OnEnable()
    {
        current = 0;
        draggable = false;
    }

    void Awake()
    {
        gameObject.SetActive(false);
    }

    public void PlayMinigame()
    {
        current++;
        // For example, with three targets the fourth call leaves currentTarget null.
        if (current <= targets.Length)
        {
            currentTarget = targets[current - 1];
        }
        else 
        {
            currentTarget = null;
        }

        draggable = true;

        esito = ArticyGlobalVariables.Default.GetVariableByString<bool>(VariabileVeroPaolo);
        // esito ends true when the two variables are equal, whether both are true or both are
        // false.
        esito = (esito == ArticyGlobalVariables.Default.GetVariableByString<bool>(variabileSceltaAndrea) );

        Cursor.visible = false;
        braccio.PlayFeedbacks();
    }

    public void SourceClick (BaseEventData data)
    {
        // Only one bandage exists at a time, and only after PlayMinigame has set draggable.
        if (currentBandage != null) return;
        if (!draggable) return;

        // The bandage is parented under source. After setup it becomes the event's pointerDrag, so
        // the same press drags it straight away.
        currentBandage = Instantiate(bandage, source);
        currentBandage.transform.position = source.transform.position;
        currentBandage.ending = currentTarget.GetComponent<RectTransform>();
        currentBandage.starting = source;
        currentBandage.OnTargetReached.AddListener(OnTargetReached);
        currentBandage.OnStartReached.AddListener(OnStartReached);
        currentTarget.bendaCesto.SetActive(false);

        currentTarget.indicatore.PlayFeedbacks();

        (data as PointerEventData).pointerDrag = currentBandage.gameObject;
    }

    private void Update()
    {
        if (!Cursor.visible)
        {
            braccio.transform.position = Input.mousePosition;
        }
    }

    IEnumerator Sequence()
    {
        yield return currentTarget.bendaggio.PlayFeedbacksCoroutine(currentTarget.transform.position);

        // A false esito also plays the caduta feedback before the sequence finishes.
        if (!esito)
        {
            yield return currentTarget.caduta.PlayFeedbacksCoroutine(currentTarget.transform.position);
        }

        BandageApplied();
    }

    void OnTargetReached ()
    {
        if (tutorialPanel.activeSelf)
        {
            tutorialPanel.SetActive(false);
        }
        draggable = false;
        currentBandage.gameObject.SetActive(false);
        currentTarget.indicatore.StopFeedbacks();

        Cursor.visible = true;
        braccio.PlayFeedbacks();

        StartCoroutine(Sequence());
    }

    void OnStartReached ()
    {
        currentBandage.gameObject.SetActive(false);
        Destroy(currentBandage.gameObject);

        // Shows bendaCesto again, which SourceClick hid, and stops the indicator.
        currentTarget.bendaCesto.SetActive(true);
        currentTarget.indicatore.StopFeedbacks();
    }

    public void BandageApplied ()
    {
        if (currentBandage != null)
        {
            Destroy(currentBandage.gameObject);
            currentBandage = null;
        }

        // The message name is the director's playable asset name, which MinigameFragment compares
        // with its minigameName.
        PubSub.Publish(new CutsceneStartedMessage() { name = director.playableAsset.name });
    }
}
