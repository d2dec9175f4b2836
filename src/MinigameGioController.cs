/*
 * Runs a card-matching minigame in rounds, with each PlayMinigame call running
 * PlayMinigameSequence once. The first call plays foglioAppear and pauses. Later calls judge the
 * previous drop through attempts, fade or return the dragged CardData, highlight the next target
 * and advance index. DragFollowCurve events reach ItemStartDrag, Drop, ItemReachEnd and
 * ItemReachStart; ItemReachEnd stores attempts in Articy and pauses the fragment. When index
 * reaches cards.Length, the parked cards reappear and the minigame ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MoreMountains.Feedbacks;
using Articy.Unity;
using TMPro;

public class MinigameGioController : MonoBehaviour
{
    public string VarAttemptsName;
    public MinigameFragment fragment;

    public GameObject locker;
    public RectTransform holder;
    public RectTransform CurrentTarget;
    public CanvasGroup foglio;
    public GameObject backgroundPanel;
    public GameObject handPanel;
    public CardData[] cards;
    public Transform ManoTarocchi;

    public Transform outHolder;
    public Slider timeSlider;
    public MMF_Player timeFade;
    public MMF_Player foglioAppear;
    public MMF_Player handAppear;
    public MMF_Player endSequence;



    private bool first = true;
    /// <summary>
    /// Position in cards of the card whose correctTarget must be matched next.
    /// </summary>
    private int index;
    /// <summary>
    /// Wrong drops in the current round. It is reset to 0 on a correct drop or when a card is
    /// resolved.
    /// </summary>
    private int attempts = 0;
    private CardData currentDrag;
    private bool ended = false;
    public CardSelector selector;

    bool changeMusic = true;
    public GameObject tutorialPanel;

    [Header ("Music")]
    public MMF_Player lettera;
    public MMF_Player tarocchi;
    public MMF_Player original;

    [Header("SFX")]
    public MMF_Player pickUp;
    public MMF_Player place;

    void Awake ()
    {
        // Shuffles the hand. Each pass detaches one random remaining child, and the collected ones
        // are reattached in pick order. For example, with 3 cards and 5 children, 3 random
        // children move to the end of the sibling order.
        List<Transform> tmp = new List<Transform>();
        for (int i = 0; i < cards.Length; i++)
        {
            int child = Random.Range(0, ManoTarocchi.childCount);
            Transform ch = ManoTarocchi.GetChild(child);
            ch.SetParent(null);
            tmp.Add(ch);
        }

        foreach (Transform ch in tmp)
        {
            ch.SetParent(ManoTarocchi);
        }

        selector.Initialize();

        gameObject.SetActive(false);
    }

    public void PlayMinigame()
    {
        StartCoroutine(PlayMinigameSequence());
    }

    IEnumerator PlayMinigameSequence()
    {
        // The first round only shows foglioAppear, unlocks and pauses; no card is judged.
        if (first)
        {
            first = false;
            index = 0;

            lettera.PlayFeedbacks();
            yield return foglioAppear.PlayFeedbacksCoroutine(foglioAppear.transform.position);

            locker.SetActive(false);
            fragment.HoldMinigame();
        }
        else
        {
            // The tutorial text and the music switch happen once, on the first judged round.
            if (changeMusic)
            {
                tutorialPanel.SetActive(true);
                tutorialPanel.GetComponentInChildren<TextMeshProUGUI>().text = "Trascina il tarocco che pensi sia corretto, sulla frase evidenziata";
                tarocchi.PlayFeedbacks();
                changeMusic = false;
            }

            foglio.blocksRaycasts = false;
            foglio.interactable = false;

            backgroundPanel.SetActive(true);
            handAppear.Direction = MMF_Player.Directions.TopToBottom;

            if (currentDrag != null)
            {
                // attempts 0 here means the last drop hit the right target. The card fades out and
                // is parked in outHolder before the next target is highlighted.
                if (attempts == 0)
                {
                    yield return currentDrag.fade.PlayFeedbacksCoroutine(currentDrag.transform.position);
                    currentDrag.gameObject.SetActive(false);
                    currentDrag.transform.SetParent(outHolder);

                    // Highlight del target
                    cards[index].targetHighlight.Direction = MMF_Player.Directions.BottomToTop;
                    yield return cards[index].targetHighlight.PlayFeedbacksCoroutine(cards[index].correctTarget.transform.position);

                    yield return handAppear.PlayFeedbacksCoroutine(handAppear.transform.position);
                    index++;
                    attempts = 0;

                    if (index < cards.Length)
                    {
                        // Highlight del target
                        cards[index].targetHighlight.Direction = MMF_Player.Directions.TopToBottom;
                        yield return cards[index].targetHighlight.PlayFeedbacksCoroutine(cards[index].correctTarget.transform.position);
                    }
                }
                else if (attempts == 1)
                {
                    // After one wrong try, the card goes back to the hand and the same target
                    // stays current.
                    currentDrag.drag.ToStarting();
                    yield return handAppear.PlayFeedbacksCoroutine(handAppear.transform.position);
                }
                else
                {
                    // Highlight del target
                    cards[index].targetHighlight.Direction = MMF_Player.Directions.BottomToTop;
                    // With two or more wrong tries, the current card is faded, parked and passed
                    // to selector.CardPicked. The round then advances as if it were solved.
                    yield return cards[index].targetHighlight.PlayFeedbacksCoroutine(cards[index].correctTarget.transform.position);

                    yield return handAppear.PlayFeedbacksCoroutine(handAppear.transform.position);
                    currentDrag.drag.ToStarting();

                    yield return cards[index].fade.PlayFeedbacksCoroutine(currentDrag.transform.position);
                    cards[index].gameObject.SetActive(false);
                    cards[index].transform.SetParent (outHolder);

                    selector.CardPicked(cards[index]);

                    index++;
                    attempts = 0;

                    if (index < cards.Length)
                    {
                        // Highlight del target
                        cards[index].targetHighlight.Direction = MMF_Player.Directions.TopToBottom;
                        yield return cards[index].targetHighlight.PlayFeedbacksCoroutine(cards[index].correctTarget.transform.position);
                    }
                }
            }
            else
            {
                // When no card was dropped, the current target is highlighted and the hand is
                // shown again.
                cards[index].targetHighlight.Direction = MMF_Player.Directions.TopToBottom;
                yield return cards[index].targetHighlight.PlayFeedbacksCoroutine(cards[index].correctTarget.transform.position);
                yield return handAppear.PlayFeedbacksCoroutine(handAppear.transform.position);
            }

            locker.SetActive(false);
            currentDrag = null;
        }

        // This check runs on every call, so it also catches the last card resolved in either
        // branch above.
        if (index == cards.Length)
        {
            foreach (Transform ch in outHolder)
            {
                ch.position = outHolder.position;
                ch.gameObject.SetActive(true);
            }

            yield return endSequence.PlayFeedbacksCoroutine(endSequence.transform.position);

            original.PlayFeedbacks();

            fragment.EndMinigame();
        }
        
    }    

    public void ItemStartDrag (BaseEventData itemData)
    {
        // The card comes from the raycast hit. The pickup sound plays even when the press is
        // rejected.
        CardData clickedItem = (itemData as PointerEventData).pointerCurrentRaycast.gameObject.GetComponent<CardData>();
        pickUp.PlayFeedbacks();
        if (clickedItem == null || currentDrag != null)
        {
            return;
        }

        currentDrag = clickedItem;
        currentDrag.transform.SetParent(holder);
        // The drag endpoints are the card's hand slot and the current round's correct target.
        currentDrag.drag.starting= clickedItem.handPosition;
        currentDrag.drag.ending = cards[index].correctTarget;

        selector.CardPicked(clickedItem);

        handAppear.Direction = MMF_Player.Directions.BottomToTop;
        handAppear.PlayFeedbacks();
    }

    public void ItemReachEnd ()
    {
        if (tutorialPanel.activeSelf)
        {
            tutorialPanel.SetActive(false);
        }
        place.PlayFeedbacks();
        currentDrag.transform.SetParent(currentDrag.drag.ending);

        // A drop counts as right only when the dragged card's correctTarget is the current target.
        // For example, two wrong drops give attempts 2, which sends the next PlayMinigame into the
        // reveal branch.
        if (currentDrag.correctTarget != currentDrag.drag.ending)
        {
            attempts++;
        }
        else
        {
            attempts = 0;
        }
        Advance();
    }

    public void Drop()
    {
        // Shows the hand again only while the dragged card is moving back toward its start.
        if (currentDrag != null && !currentDrag.drag.towardEnding)
        {
            handAppear.Direction = MMF_Player.Directions.TopToBottom;
            handAppear.PlayFeedbacks();
        }
    }

    public void ItemReachStart()
    {
        if (currentDrag == null)
        {
            return;
        }

        // Hands the card back to the selector when it settles in the hand; no attempt is counted.
        selector.CardDropped(currentDrag);
        currentDrag = null;
    }

    void Advance()
    {
        // Writes attempts to the Articy variable named by VarAttemptsName, shows locker and pauses
        // the fragment. The next round begins with the next PlayMinigame call.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(VarAttemptsName, attempts);
        locker.SetActive(true);
        fragment.HoldMinigame();
    }

    public void BackgroundClick()
    {
        // Background clicks act only while the selector is shown. HandClick is the inverse and
        // acts only while it is hidden.
        if (!selector.isShown)
        {
            return;
        }

        handAppear.Direction = MMF_Player.Directions.BottomToTop;
        handAppear.PlayFeedbacks();
        handPanel.SetActive(true);
    }

    public void HandClick()
    {
        if (selector.isShown)
        {
            return;
        }

        handAppear.Direction = MMF_Player.Directions.TopToBottom;
        handAppear.PlayFeedbacks();
        handPanel.SetActive(false);
    }
}
