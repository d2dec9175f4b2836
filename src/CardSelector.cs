/*
 * Lays out a fanned hand of cards and eases each card every frame toward a tilt, width, scale and
 * height. The layout comes from the selected card's index, or from an even spread when nothing is
 * selected. Initialize must run first to fill cardsInHand; until then Update does nothing.
 * CardSelected and CardUnselected set the selection. CardPicked or CardRemove take a card out of
 * the list, and CardDropped puts it back. The index recorded in handIndex, together with the
 * removed slot, decides where it returns.
 */
using System.Collections.Generic;
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.EventSystems;

public class CardSelector : MonoBehaviour
{
    public Transform hand;
    public CardData[] cards;
    public float maxTilt = 30f;
    public float maxOffset = 30f;
    public AnimationCurve handCurve;
    public AnimationCurve selectedDistanceCurve;
    public float selectedSize = 140f;
    public float normalSize = 70f;
    public float rotationSpeed = 0.1f;
    public float offsetSpeed = 0.1f;
    public float spacingSpeed = 0.1f;
    private int selectedIndex = 0;
    public MMF_Player flip;
    public List<CardData> cardsInHand;

    [SerializeField] private CanvasGroup canvas;
    /// <summary>
    /// True when the canvas group currently blocks raycasts.
    /// </summary>
    public bool isShown => canvas.blocksRaycasts;
    
    /// <summary>
    /// Hand slot of the last card taken out through CardRemove; -1 means none is pending.
    /// </summary>
    private int removed = -1;
    
    /// <summary>
    /// Builds one entry per direct child of hand, each from the first CardData found under it. It
    /// starts with no selection (-1).
    /// </summary>
    public void Initialize()
    {
        cardsInHand = new List<CardData>();
        foreach (Transform t in hand)
        {
            cardsInHand.Add(t.GetComponentInChildren<CardData>());
        }

        selectedIndex = -1;
    }

    void Update()
    {
        if(cardsInHand == null || cardsInHand.Count == 0) return;
        // Tilt step for the unselected spread. With maxTilt 30 and 4 cards it is 15, giving tilts
        // of 30, 15, 0 and -15.
        float t = (maxTilt * 2) / cardsInHand.Count;
        float stiltMax = Mathf.Lerp(0, maxTilt, selectedIndex / (float)cardsInHand.Count);
        float stiltMin = Mathf.Lerp(-maxTilt, 0, selectedIndex / (float)cardsInHand.Count);
        for (int i = 0; i < cardsInHand.Count; i++)
        {
            var card = cardsInHand[i];
            float tilt = 0;
            if (selectedIndex == -1)
            {
                tilt = maxTilt - (t * i);
                card.handSize.preferredWidth = Mathf.Lerp(card.handSize.preferredWidth, normalSize, spacingSpeed);
                card.transform.localScale = Vector3.Lerp(card.transform.localScale, Vector3.one, spacingSpeed);
            }
            else
            {
                if (i != selectedIndex)
                {
                    // Cards nearer the selected one get a larger curve input. With 4 cards,
                    // selected 1 and i = 3, the input is 1 - 2/4 = 0.5.
                    float evaluate = selectedDistanceCurve.Evaluate(1 - Mathf.Abs(i - selectedIndex) / (float)cardsInHand.Count);
                    if (i < selectedIndex)
                    {
                        tilt = Mathf.LerpAngle(maxTilt, 0, evaluate);
                    }
                    else
                    {
                        tilt = Mathf.LerpAngle(-maxTilt, 0, evaluate);
                    }

                    // Width grows from normalSize toward selectedSize the closer the card is to
                    // the selection.
                    float lerp = Mathf.Lerp(normalSize, selectedSize, evaluate);
                    card.handSize.preferredWidth = Mathf.Lerp(card.handSize.preferredWidth, lerp, spacingSpeed);
                    card.transform.localScale = Vector3.Lerp(card.transform.localScale, Vector3.one, spacingSpeed);
                }
                else
                {
                    card.handSize.preferredWidth = Mathf.Lerp(card.handSize.preferredWidth, selectedSize, spacingSpeed);
                    card.transform.localScale = Vector3.Lerp(card.transform.localScale, Vector3.one * 1.5f, spacingSpeed);
                }
            }

            // Rotates by at most rotationSpeed degrees per frame, so the height below follows the
            // current angle, not the target tilt.
            card.transform.rotation = Quaternion.RotateTowards(card.transform.rotation, Quaternion.Euler(new Vector3(0,0,tilt)), rotationSpeed);
            // Maps the angle into the curve's 0..1 range. eulerAngles.z is 0..360, so with maxTilt
            // 30 a tilt of -15 reads 345, giving (345 + 30) % 360 / 60 = 0.25, while +15 gives
            // 0.75.
            var normalized = ((card.transform.rotation.eulerAngles.z + maxTilt) % 360) / (maxTilt * 2);
            var targetPos = card.handPosition.position + Vector3.up * handCurve.Evaluate(normalized) * maxOffset;
            card.transform.position = Vector3.Lerp(card.transform.position, targetPos, offsetSpeed);
        }
    }

    /// <summary>
    /// Selects the card under the pointer and stores its list position in handIndex. If the object
    /// is not in cardsInHand, the selection stays as it was.
    /// </summary>
    public void CardSelected(BaseEventData data)
    {
        CardData card = (data as PointerEventData).pointerCurrentRaycast.gameObject.GetComponent<CardData>();
        flip.PlayFeedbacks();
        for (int i = 0; i < cardsInHand.Count; i++)
        {
            if (cardsInHand[i] == card)
            {
                cardsInHand[i].handIndex = i;
                selectedIndex = i;
                Debug.Log(i);
                return;
            }
        }
    }

    public void CardUnselected()
    {
        selectedIndex = -1;
    }

    /// <summary>
    /// handIndex is set inside CardPicked before being copied, so removed holds the slot the card
    /// just left.
    /// </summary>
    public void CardRemove(CardData card)
    {
        CardPicked(card);
        removed = card.handIndex;
    }
    
    /// <summary>
    /// Records the card's current slot before removing it from the list. Its width is then zeroed
    /// so it stops taking space in the hand layout.
    /// </summary>
    public void CardPicked(CardData card)
    {
        for (int i = 0; i < cardsInHand.Count; i++)
        {
            if (cardsInHand[i] == card)
            {
                cardsInHand[i].handIndex = i;
                break;
            }
        }
        card.transform.localScale = Vector3.one;
        card.handSize.preferredWidth = normalSize;
        cardsInHand.Remove(card);
        Debug.Log(card);
        card.handSize.preferredWidth = 0;
        card.transform.rotation = Quaternion.identity;
    }

    /// <summary>
    /// List.Insert throws if the computed index exceeds the current count, so the card's handIndex
    /// must still fit the shrunken list.
    /// </summary>
    public void CardDropped(CardData card)
    {
        card.handSize.preferredWidth = normalSize;
        // After a removal, a card that sat after the removed slot goes back one place earlier; one
        // at or before it goes back to its own slot.
        if (removed != -1)
        {
            if (removed < card.handIndex)
            {
                cardsInHand.Insert(card.handIndex - 1, card);
            }
            else
            {
                cardsInHand.Insert(card.handIndex, card);
            }

            removed = -1;
        }
        else
        {
            cardsInHand.Insert(card.handIndex, card);
        }
        
        card.handSize.preferredWidth = normalSize;
        Debug.Log(card);
        card.transform.rotation = Quaternion.identity;
    }
}
