/*
 * Holds the per-card references that CardSelector uses to lay out, animate, drag and highlight one
 * card in the hand.
 */
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.UI;

public class CardData : MonoBehaviour
{
    public string cardName;
    public RectTransform handPosition;
    public RectTransform correctTarget;
    public DragFollowCurve drag;
    public MMF_Player fade;
    public MMF_Player targetHighlight;
    [HideInInspector] public int handIndex;
    public LayoutElement handSize;
}
