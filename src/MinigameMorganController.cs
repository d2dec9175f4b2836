/*
 * Runs a staged minigame in which each PlayMinigame call after the first opens one step; the first
 * call only starts ost and pauses after a second. Steps below costume.Length let the player drag a
 * Costume until it is dropped. Later steps need a click on sacchettoCotone, then rubbing both
 * Images of a Trucco away. Each finished step pauses the fragment, and once count reaches
 * CountMinigame the minigame ends. While their flags are set, braccio and cotone follow the mouse
 * in Update.
 */
using System.Collections;
using System.Collections.Generic;
using Articy.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MoreMountains.Feedbacks;

public class MinigameMorganController : MonoBehaviour
{
    public int CountMinigame = 4;
    /// <summary>
    /// Starts at -1 so that the first counted call, which is the second call overall, yields step
    /// 0.
    /// </summary>
    private int count = -1;

    public RectTransform tutorialPanel;

    public bool testTrue;
    public MinigameFragment fragment;
    public string VarName;
    public bool esito;
    private bool setup;

    [SerializeField] private MMF_Player braccio;
    bool controlBraccio = false;
    [SerializeField] private MMF_Player cotone;
    bool controlCotton = false;
    int countCotone = 0;

    [SerializeField] private Transform holder;

    public Image[] pezziCotone;
    public Touchable sacchettoCotone;

    public Costume[] costume;

    public Trucco[] trucco;

    // Sempre per il trucco
    public float dragFadeAmount = 1;
    public float dragNeeded = 20;
    public float alphaThreshold = 0.2f;

    Vector2 previousDragPoint;
    float currentDragSum;

    Vector2 dragOffset;
    Costume currentDrag;
    Trucco currentTrucco;

    [Header("Music")]
    [SerializeField] private MMF_Player ost;
    [SerializeField] private MMF_Player original;

    public void PlayMinigame ()
    {
        if (!setup)
        {
            setup = true;
            ost.PlayFeedbacks();

            StartCoroutine(TestAnimazione());

            return;
        }
        
        count++;

        tutorialPanel.gameObject.SetActive(false);
        // Only step 2 shows the tutorial panel; every other step hides it.
        if (count == 2)
        {
            tutorialPanel.gameObject.SetActive(true);
        }

        // For example, with CountMinigame 4, steps 0 to 3 play, and the call after them ends the
        // minigame.
        if (count >= CountMinigame)
        {
            StartCoroutine(End());
            return;
        }

        // testTrue forces success. Otherwise the outcome is read from the Articy boolean named
        // VarName.
        if (testTrue)
        {
            esito = true;
        }
        else
        {
            esito = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>(VarName);
        }
        if (esito)
        {
            if (count < costume.Length)
            {
                costume[count].image.raycastTarget = true;
                costume[count].indicator.PlayFeedbacks();
            }
            else
            {
                // Steps past the costumes index trucco from 0. For example, with 2 costumes, step
                // 3 uses trucco[1].
                currentTrucco = trucco[count - costume.Length];
                currentTrucco.inicator.PlayFeedbacks();
                sacchettoCotone.enabled = true;
            }


            controlBraccio = true;
            Cursor.visible = false;
            braccio.SetDirection(MMF_Player.Directions.TopToBottom);
            braccio.PlayFeedbacks();
        }
        else
        {
            StartCoroutine(Fail());
        }
    }

    public void ClickCotone ()
    {
        sacchettoCotone.enabled = false;
        braccio.SetDirection(MMF_Player.Directions.BottomToTop);
        braccio.PlayFeedbacks();
        
        cotone.SetDirection(MMF_Player.Directions.TopToBottom);
        cotone.PlayFeedbacks();

        // Each click consumes the next pezziCotone image in order.
        pezziCotone[countCotone].gameObject.SetActive(false);
        countCotone++;

        currentTrucco.t1.raycastTarget = true;
        currentTrucco.t2.raycastTarget = true;
        currentTrucco.inicator.StopFeedbacks();
        currentTrucco.inicator.gameObject.SetActive(false);

        // Resets the rub accumulator and moves mouse-following from braccio to cotone.
        currentDragSum = 0;
        controlCotton = true;
        controlBraccio = false;
    }

    public void DragCostume(BaseEventData data)
    {
        PointerEventData pointerEventData = data as PointerEventData;
        if (pointerEventData != null)
        {
            if (currentDrag == null)
            {
                // The dragged costume is always the one for the current step. The offset keeps the
                // grab point under the pointer.
                currentDrag = costume[count];
                dragOffset = (Vector2)pointerEventData.pointerClick.transform.position - pointerEventData.position;
                currentDrag.transform.SetParent(holder);
            }

            currentDrag.gameObject.transform.position = Input.mousePosition + new Vector3 (dragOffset.x, dragOffset.y, 0);
        }
    }

    public void DropCostume(BaseEventData data)
    {
        
        // controlBraccio works as a one-shot guard, so a second drop during the fall does nothing.
        if (!controlBraccio) return;

        controlBraccio = false;
        StartCoroutine(DropCostumeCoroutine());
    }

    IEnumerator DropCostumeCoroutine ()
    {
        currentDrag.indicator.StopFeedbacks();
        // The fall feedback finishes before the costume is hidden and the fragment is paused.
        yield return currentDrag.fall.PlayFeedbacksCoroutine(currentDrag.transform.position);

        currentDrag.gameObject.SetActive(false);
        currentDrag = null;

        Cursor.visible = true;
        braccio.SetDirection(MMF_Player.Directions.BottomToTop);
        braccio.PlayFeedbacks();

        fragment.HoldMinigame();
    }

    void Update ()
    {
        if (controlBraccio)
        {
            braccio.transform.position = Input.mousePosition;
        }

        if (controlCotton)
        {
            cotone.transform.position = Input.mousePosition;
        }
    }

    public void SelectTrucco(BaseEventData data)
    {
        PointerEventData pointerEvent = data as PointerEventData;

        if (pointerEvent != null)
        {
            if (Input.GetMouseButton(0))
            {
                // Holding the left button over an image makes that image the drag target, so the
                // following drag events go to it.
                pointerEvent.pointerDrag = pointerEvent.pointerCurrentRaycast.gameObject;
            }
        }
    }

    public void DragTrucco (BaseEventData data)
    {
        PointerEventData pointerEvent = data as PointerEventData;

        if (pointerEvent != null)
        {
            Image img = null;
            if (pointerEvent.pointerCurrentRaycast.gameObject == currentTrucco.t1.gameObject)
            {
                img = currentTrucco.t1;
            }
            if (pointerEvent.pointerCurrentRaycast.gameObject == currentTrucco.t2.gameObject)
            {
                img = currentTrucco.t2;
            }

            if (img == null) return;

            // Each event adds only the distance moved since the previous event.
            float dragAmount = pointerEvent.delta.magnitude;
            currentDragSum += dragAmount;

            // Alpha drops by dragFadeAmount for every dragNeeded units rubbed and snaps to 0 below
            // alphaThreshold. For example, the defaults 1, 20 and 0.2 clear an opaque image after
            // just over 20 units.
            if (currentDragSum > dragNeeded)
            {
                currentDragSum = 0;
                Color imageColor = img.color;
                imageColor.a -= dragFadeAmount;

                if (imageColor.a < alphaThreshold)
                {
                    imageColor.a = 0;
                }

                img.color = imageColor;
            }

            // Both images must reach exactly 0, which the snap above ensures once they fall below
            // the threshold.
            if (currentTrucco.t1.color.a == 0 && currentTrucco.t2.color.a == 0)
            {
                currentTrucco.t1.raycastTarget = false;
                currentTrucco.t2.raycastTarget = false;

                controlCotton = false;
                Cursor.visible = true;

                cotone.SetDirection(MMF_Player.Directions.BottomToTop);
                cotone.PlayFeedbacks();

                fragment.HoldMinigame();
            }
        }
    }

    IEnumerator Fail ()
    {
        // Fail, End and TestAnimazione each wait one second before acting on the fragment.
        yield return new WaitForSeconds(1f);
        fragment.HoldMinigame();
    }

    IEnumerator End ()
    {
        yield return new WaitForSeconds (1f);

        original.PlayFeedbacks();
        fragment.EndMinigame();
    }

    IEnumerator TestAnimazione ()
    {
        yield return new WaitForSeconds (1f);
        fragment.HoldMinigame();
    }
}
