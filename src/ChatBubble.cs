/*
 * Builds a speech bubble from a left or right prefab and fits its background to the text. Setup
 * measures the localized text in a placeholder TextMeshPro, sizes the background sprite (and, for
 * left bubbles, the visible text width), then hands the articy loca key to the visible text, whose
 * caretaker passes the localized string to the Text Animator. When that animation completes, the
 * bubble waits delayBeforeClosing seconds, raises OnChatBubbleClosed and deactivates itself.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using TMPro;
using Articy.Unity;

public class ChatBubble : MonoBehaviour
{
    /// <summary>
    /// Raised on each close, just before the GameObject is deactivated; NPCDialogController uses it
    /// to pull the next dialogue line.
    /// </summary>
    public UnityAction OnChatBubbleClosed;

    /// <summary>
    /// Seconds between the end of the text animation and the close.
    /// </summary>
    public float delayBeforeClosing = 1;

    private SpriteRenderer backgroundSpriteRenderer;
    private TextMeshPro textMeshPro;
    private ArticyLocaCaretaker dialogText;
    public TextAnimatorTextMeshPro textAnimator;

    private TextMeshPro textMeshProPlaceholder;
    private ArticyLocaCaretaker dialogTextPlaceholder;

    float maxWidth;

    public static ChatBubble Create(Transform parent, Vector3 localPosition, string text, ChatBubbleDirection direction)
    {
        // Only Left and Right are handled, so callers must pass one of them for this to be
        // assigned.
        Transform chatBubbleControllerTransform = null;
        switch (direction)
        {
            case ChatBubbleDirection.Left:
                chatBubbleControllerTransform = Instantiate(GameAssets.instance.pfChatBubbleLeft, parent);
                break;
            case ChatBubbleDirection.Right:
                chatBubbleControllerTransform = Instantiate(GameAssets.instance.pfChatBubbleRight, parent);
                break;
        }

        // Assigns a world-space position, so the point is taken in world coordinates rather than
        // relative to the parent.
        chatBubbleControllerTransform.position = localPosition;

        var cb = chatBubbleControllerTransform.GetComponent<ChatBubble>();
        cb.Setup(text, direction);

        return cb;
    }

    void Awake()
    {
        // Components must be cached first because the listeners attach to the caretakers found
        // there.
        InitBubbleData();
        //si sottoscrive agli eventi di cambio del testo da Articy
        dialogText.localizedTextAssignmentMethod.AddListener(AssignDialogueTextAnimator);
        // The visible text goes through the Text Animator and the placeholder straight into
        // TextMeshPro, so only the visible copy animates.
        dialogTextPlaceholder.localizedTextAssignmentMethod.AddListener(AssignDialogueText);
    }

    void InitBubbleData()
    {
        // Requires children named Background, Text and TextPlaceholder; Find returns null
        // otherwise and the following GetComponent call throws.
        Transform backgroundTransform = transform.Find("Background");
        backgroundSpriteRenderer = backgroundTransform.GetComponent<SpriteRenderer>();

        Transform textTransform = transform.Find("Text");
        textMeshPro = textTransform.GetComponent<TextMeshPro>();
        dialogText = textTransform.GetComponent<ArticyLocaCaretaker>();
        textAnimator = textTransform.GetComponent<TextAnimatorTextMeshPro>();

        Transform textTransformPlaceholder = transform.Find("TextPlaceholder");
        textMeshProPlaceholder = textTransformPlaceholder.GetComponent<TextMeshPro>();
        dialogTextPlaceholder = textTransformPlaceholder.GetComponent<ArticyLocaCaretaker>();

        maxWidth = textMeshProPlaceholder.rectTransform.sizeDelta.x;
    }

    private void OnEnable()
    {
        // Paired with the removal in OnDisable so a re-enabled bubble holds one listener and
        // closes once per animation.
        textAnimator.OnTextAnimationCompleted.AddListener(CloseBubble);
    }

    private void OnDisable()
    {
        textAnimator.OnTextAnimationCompleted.RemoveListener(CloseBubble);
    }

    public void CloseBubble()
    {
        // The coroutine is started by name, so this string must match the method name exactly.
        StartCoroutine("CloseBubbleRoutine");
    }

    IEnumerator CloseBubbleRoutine()
    {
        yield return new WaitForSeconds(delayBeforeClosing);
        OnChatBubbleClosed?.Invoke();
        // Deactivating runs OnDisable, which removes the animation listener.
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// The cast expects the caretaker's target to be a TextAnimatorTextMeshPro; any other component
    /// gives null here.
    /// </summary>
    void AssignDialogueTextAnimator(Component aTargetComponent, string aLocalizedText)
    {
        (aTargetComponent as TextAnimatorTextMeshPro).ChangeText(aLocalizedText);
    }

    void AssignDialogueText(Component aTargetComponent, string aLocalizedText)
    {
        (aTargetComponent as TextMeshPro).SetText(aLocalizedText);
    }

    private void Setup(string text, ChatBubbleDirection direction)
    {

        // Covers the case where Setup runs before Awake has cached the components.
        if (textMeshProPlaceholder == null)
        {
            InitBubbleData();
        }

        //Invio il testo al componente placeholder, il text mesh pro che dovrà calcolare la quantità di testo da lasciare nella bubble
        textMeshProPlaceholder.SetText(ArticyDatabase.Localization.Localize(text));
        // Forces the layout now so the measurement below reflects the new text in the same frame.
        textMeshProPlaceholder.ForceMeshUpdate();
        // Passing false measures all characters, including whitespace, not only the visible ones.
        Vector2 textSize = textMeshProPlaceholder.GetRenderedValues(false);

        // Padding around the text: text measuring 3 by 0.8 units gives a background of 4 by 1.3.
        Vector2 backgroundOffset = new Vector2(1f, 0.5f);

        if (direction == ChatBubbleDirection.Left)
        {


            // Only left bubbles fit the visible text's width, 0.25 wider than measured, so a
            // measured width of 3 becomes 3.25.
            textMeshPro.rectTransform.sizeDelta = new Vector2(textSize.x + 0.25f, 0f);
        }
        backgroundSpriteRenderer.size = textSize + backgroundOffset;
        // The caretaker on the visible text localizes this key and passes it through
        // AssignDialogueTextAnimator, whose animation completion later closes the bubble.
        dialogText.LocaKey = text;
    }
}
