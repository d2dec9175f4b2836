/*
 * Runs a phone chat screen: it lists one conversation button per speaker and plays the opened
 * conversation's messages one by one. OpenChat asks the chat provider to open a conversation, and
 * the provider then feeds messages to NewMessageReceived. Each message gets a bubble from a player
 * or NPC pool, and the bubble is either shown at once or revealed by a typing coroutine. The first
 * message and each typing coroutine call chatProvider.ReadNextMessage, so this class and the
 * provider take turns pulling messages. EndReadedMessages finishes opening the screen. CloseChat
 * stops any typing, returns every bubble to its pool and clears chatToLoad so another chat can
 * open.
 */
using Articy.Unity;
using MoreMountains.Feedbacks;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Pool;
using UnityEngine.UI;

public class ChatAppUIControllerLinker : MonoBehaviour
{
    public ChatUIController chatProvider;
    public bool isMinigame;
    public string ownerCharacter;

    [Header("Buttons")]
    public RectTransform chatListRect;
    /// <summary>
    /// Bubbles taken from the pools for the open chat, in arrival order; CloseChat releases them
    /// all and empties the list.
    /// </summary>
    private List<ChatMessage> activeMessages;

    public CanvasGroup chatButtonGroup;
    public Button BackButton;
    public Button HomeButton;

    [Header("Chat")]
    [SerializeField] private ScrollRect scrollRect;
    [SerializeField] private RectTransform contentPanel;
    [SerializeField] private RectTransform messagesListRect;
    [SerializeField] private float scrollSpeed;

    [SerializeField] private float minSubtitleSeconds;
    [SerializeField] private float subtitleCharsPerSecond;
    [SerializeField] private float additionalSeconds;

    [SerializeField] private Button responseButton;
    [SerializeField] private GameObject responseText;

    public Image chatImage;
    public TextMeshProUGUI chatName;
    public MMF_Player chatOpenClose;
    public MMF_Player inputIconScale;
    public PhoneAppTooltip tooltip;


    [Header("Prefabs")]
    public ChatConversationButton chatButton;
    public ChatMessage npcMessage;
    public ChatMessage playerMessage;

    private List<ChatConversationButton> activeConversations;

    /// <summary>
    /// Player and NPC bubbles come from different prefabs, so each has its own pool, but both share
    /// LoadMessage and DisposeMessage.
    /// </summary>
    IObjectPool<ChatMessage> npcMessagePool;
    IObjectPool<ChatMessage> playerMessagePool;

    [Header("Pool")]
    public RectTransform poolHolder;

    private ChatMessage CreatePlayerMessage()
    {
        return (ChatMessage)Instantiate(playerMessage);
    }

    private ChatMessage CreateNPCMessage()
    {
        return (ChatMessage)Instantiate(npcMessage);
    }

    /// <summary>
    /// Runs on each pool Get. Passing false to SetParent keeps local values, so the bubble takes
    /// the message list's layout instead of its old world position.
    /// </summary>
    private void LoadMessage(ChatMessage instance)
    {
        instance.gameObject.SetActive(true);
        instance.transform.SetParent(messagesListRect, false);
    }

    /// <summary>
    /// Runs on each pool Release: the bubble is parked inactive under poolHolder until it is
    /// reused.
    /// </summary>
    private void DisposeMessage(ChatMessage instance)
    {
        instance.transform.SetParent(poolHolder, false);
        instance.gameObject.SetActive(false);
    }

    /// <summary>
    /// Button of the open chat. While it is set, OpenChat refuses a second chat; while it is null,
    /// NewMessageReceived and EndReadedMessages ignore calls.
    /// </summary>
    private ChatConversationButton chatToLoad;
    public UnityEvent<ChatConversationButton> OnChatOpened;

    private Coroutine scrollCoroutine;

    private Coroutine typingCoroutine;

    private void TestRead()
    {
        chatProvider.ReadNextMessage();
    }

    private void Awake()
    {
        activeConversations = new List<ChatConversationButton>();
        activeMessages = new List<ChatMessage>();

        npcMessagePool = new ObjectPool<ChatMessage>(
            CreateNPCMessage,
            LoadMessage,
            DisposeMessage);

        playerMessagePool = new ObjectPool<ChatMessage>(
            CreatePlayerMessage,
            LoadMessage,
            DisposeMessage);
    }

    /// <summary>
    /// Skips data meant for the other mode (minigame or not), then scans the existing list children
    /// by speakerName so each speaker gets at most one button.
    /// </summary>
    private void LoadNewConversationButton(ChatConversationData data)
    {
        if (isMinigame != data.isForMinigame) return;

        var toLoad = false;
        foreach (Transform cnv in chatListRect.transform)
        {
            if (cnv.gameObject.GetComponent<ChatConversationButton>().data.speakerName == data.speakerName)
            {
                toLoad = true;
                break;
            }
        }

        if (!toLoad)
        {
            ChatConversationButton chat = Instantiate(chatButton, chatListRect);
            chat.Initialize(data);
            chat.appLink = this;
        }
    }

    public void LoadConversationButtons()
    {
        var conversations = chatProvider.GetActiveConversations(isMinigame);
        if (activeConversations.Count > 0) return;
        foreach (var val in conversations)
        {
            LoadNewConversationButton(val);
        }
    }

    /// <summary>
    /// Copies the header picture and name, and blocks clicks on the conversation list until
    /// CloseChat. It sets loadingChat so that the next EndReadedMessages completes the opening, and
    /// sets firstMessage so the first incoming message is shown and pulls the next one.
    /// </summary>
    public void OpenChat(ChatConversationButton toOpen)
    {
        if (chatToLoad != null) return;

        loadingChat = true;
        chatToLoad = toOpen;
        chatImage.sprite = chatToLoad.immagine.sprite;
        chatName.text = chatToLoad.nome.text;
        chatButtonGroup.blocksRaycasts = false;
        firstMessage = true;

        chatProvider.OpenConversation(toOpen.data.articyConversationObject);
    }


    private bool firstMessage = true;

    private bool loadingChat = false;

    /// <summary>
    /// Set while PlayerTyping waits; playerInput clears it to let the coroutine go on.
    /// </summary>
    private bool waitingInput = false;

    /// <summary>
    /// Counted up by PlayerChoiceWait. While it is above zero, the next unread message shows the
    /// choices instead of a bubble and resets it to zero.
    /// </summary>
    private int playerChoice = 0;

    public void playerInput()
    {
        waitingInput = false;
    }

    public void PlayerChoiceWait()
    {
        playerChoice++;
    }

    /// <summary>
    /// Example: with minSubtitleSeconds 1, subtitleCharsPerSecond 20 and additionalSeconds 0.5, a
    /// 50-character line gives max(1, 2.5) + 0.5 = 3 seconds. Mathf.Max(1f, …) keeps the divisor at
    /// least 1.
    /// </summary>
    private float GetDelayDuration(string subtitle)
    {
        return Mathf.Max(minSubtitleSeconds, subtitle.Length / Mathf.Max(1f, subtitleCharsPerSecond)) + additionalSeconds;
    }

    public void NewMessageReceived(ChatMessageData message)
    {
        if (chatToLoad == null) return;
        if (message.isMinigame != isMinigame) return;

        // A pending choice takes this unread message's turn: no bubble is made, and the provider
        // is asked to show choices.
        if (playerChoice > 0 && !message.isAlreadyReadedMessage)
        {
            chatProvider.ShowChoices();
            playerChoice = 0;
            return;
        }

        ChatMessage msg;
        // A bubble counts as the player's only when the speaker name exactly equals
        // ownerCharacter.
        bool isPlayer = message.speakerName == ownerCharacter;
        if (isPlayer)
        {
            msg = playerMessagePool.Get();
        }
        else
        {
            msg = npcMessagePool.Get();
        }

        if (msg.immagine != null)
        {
            msg.immagine.sprite = message.speakerImage;
        }

        if (msg.nome != null)
        {
            msg.nome.text = message.speakerName;
        }

        msg.text.text = message.message;
        activeMessages.Add(msg);

        // Read history and the first message appear at once. Only the first one asks for the next
        // message here; later read messages do not.
        if (message.isAlreadyReadedMessage || firstMessage)
        {
            msg.gameObject.SetActive(true);
            if (firstMessage)
            {
                firstMessage = false;
                chatProvider.ReadNextMessage();
            }
        }
        else
        {
            if (isPlayer)
            {
                typingCoroutine = StartCoroutine(PlayerTyping(msg));
            }
            else
            {
                typingCoroutine = StartCoroutine(NPCTyping(msg));
            }
        }
    }

    /// <summary>
    /// The bubble stays hidden while a response button shows the first six characters plus "...",
    /// so "Hello there" shows as "Hello ...". It waits for playerInput, then reveals the full line
    /// and reads the next message one second later.
    /// </summary>
    IEnumerator PlayerTyping(ChatMessage message)
    {
        message.gameObject.SetActive(false);

        var text = message.text.text;

        responseButton.interactable = true;
        responseText.SetActive(true);
        responseText.GetComponent<TextMeshProUGUI>().SetText(text.Substring(0, Mathf.Min(6, text.Length)) + "...");

        waitingInput = true;
        tooltip.SetText(text);
        inputIconScale.PlayFeedbacks();
        yield return new WaitUntil(() => waitingInput == false);

        HideResponse();

        message.gameObject.SetActive(false);
        message.text.text = text;
        // Each ScrollToBottom stops the previous scroll, so the scroll that runs is the one
        // started after the bubble is active.
        ScrollToBottom();
        message.gameObject.SetActive(true);
        ScrollToBottom();

        yield return new WaitForSeconds(1.0f);
        chatProvider.ReadNextMessage();
    }

    /// <summary>
    /// Clears the tooltip and the response button that PlayerTyping shows while it waits.
    /// </summary>
    private void HideResponse()
    {
        tooltip.SetText(string.Empty);
        inputIconScale.StopFeedbacks();
        responseButton.interactable = false;
        responseText.SetActive(false);
    }

    /// <summary>
    /// Timeline: one second of silence, a "..." placeholder for GetDelayDuration seconds, one
    /// second hidden, then the real text, and one second later the next message. With a 3-second
    /// delay, that is 6 seconds in all.
    /// </summary>
    IEnumerator NPCTyping(ChatMessage message)
    {
        message.gameObject.SetActive(false);

        var text = message.text.text;
        float time = GetDelayDuration(text);

        yield return new WaitForSeconds(1.0f);

        message.gameObject.SetActive(true);

        message.text.text = "...";
        ScrollToBottom();
        yield return new WaitForSeconds(time);

        message.gameObject.SetActive(false);

        message.text.text = text;
        ScrollToBottom();
        yield return new WaitForSeconds(1.0f);

        message.gameObject.SetActive(true);
        ScrollToBottom();
        yield return new WaitForSeconds(1.0f);

        chatProvider.ReadNextMessage();
    }

    public void NewChatActivated(ChatConversationData conversation)
    {
        LoadNewConversationButton(conversation);
    }

    /// <summary>
    /// Acts only once per OpenChat, because loadingChat is cleared here. It shows the back button,
    /// plays the open feedback and notifies listeners. Setting verticalNormalizedPosition to 0
    /// jumps the ScrollRect to the bottom.
    /// </summary>
    public void EndReadedMessages(bool empty)
    {
        if (chatToLoad == null) return;

        if (!loadingChat) return;

        loadingChat = false;
        BackButton.gameObject.SetActive(true);
        chatOpenClose.PlayFeedbacks();

        OnChatOpened?.Invoke(chatToLoad);
        scrollRect.verticalNormalizedPosition = 0;
    }

    /// <summary>
    /// Stopping the typing coroutine also hides its response button, so a pending player reply is
    /// not left on screen. Bubbles go back by their prefab's isPlayer flag, which must match the
    /// pool that created them.
    /// </summary>
    public void CloseChat()
    {
        chatOpenClose.PlayFeedbacks();
        BackButton.gameObject.SetActive(false);

        chatButtonGroup.blocksRaycasts = true;
        if (typingCoroutine != null)
        {
            StopCoroutine(typingCoroutine);
            typingCoroutine = null;
            waitingInput = false;
            HideResponse();
        }
        foreach (var msg in activeMessages)
        {
            if (!msg.isPlayer)
            {
                npcMessagePool.Release(msg);
            }
            else
            {
                playerMessagePool.Release(msg);
            }
        }
        activeMessages.Clear();

        chatToLoad = null;
    }

    /// <summary>
    /// Stops any running scroll first, so only one coroutine moves the scroll position at a time.
    /// </summary>
    protected virtual void ScrollToBottom(bool instant = false)
    {
        if (scrollCoroutine != null)
        {
            StopCoroutine(scrollCoroutine);
        }
        scrollCoroutine = StartCoroutine(ScrollToBottomCoroutine());
    }

    protected virtual IEnumerator ScrollToBottomCoroutine()
    {
        if (scrollRect == null)
        {
            yield break;
        }

        // Waits one frame so the layout can rebuild with the new bubble before the heights are
        // read.
        yield return null;

        float contentHeight = contentPanel.rect.height;
        float viewportHeight = scrollRect.GetComponent<RectTransform>().rect.height;

        if (contentHeight > viewportHeight)
        {
            // Example: a 500 viewport over 2000 of content gives ratio 0.25, so taller content
            // moves by smaller normalized steps. The loop stops near 0.01 or after 10 seconds,
            // then snaps to 0.
            float ratio = viewportHeight / contentHeight;
            float timeout = Time.time + 10.0f;
            while (scrollRect.verticalNormalizedPosition > 0.01f && Time.time < timeout)
            {
                float newPos = scrollRect.verticalNormalizedPosition - scrollSpeed * Time.deltaTime * ratio;
                scrollRect.verticalNormalizedPosition = Mathf.Max(0, newPos);
                yield return null;
            }
        }

        scrollRect.verticalNormalizedPosition = 0;
        scrollCoroutine = null;
    }
}
