/*
 * Drives a chat-style conversation from Articy flows and hands its messages to the UI through
 * UnityEvents. A listener on Chat variables raises onNewConversation when a speaker's
 * _ConversazioneAttiva variable turns true. OpenConversation loads that speaker's progress
 * numbers, locks the back and home buttons and starts the flow. OnFlowPlayerPaused compares the
 * current block number with those numbers to replay already-read messages automatically, mark
 * where new ones begin and unlock navigation once caught up. OnBranchesUpdated plays single
 * already-read branches and keeps choices for ShowChoices.
 */
using System.Collections.Generic;
using System.Linq;
using Articy.LanveNor;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PubSubSystem;
using UnityEngine.Events;

[RequireComponent(typeof(ArticyFlowPlayer))]
public class ChatUIController : MonoBehaviour, IArticyFlowPlayerCallbacks, IScriptMethodProvider, IBaseScriptMethodProvider
{
    [Header("Buttons")]
    public Button backButton;
    public Button homeButton;
    private ArticyFlowPlayer flowPlayer;

    private bool isConversationOpen;
    private bool isMinigameConversation;

    [Header("Events")]
    public UnityEvent<ChatConversationData> onNewConversation;
    public UnityEvent<ChatMessageData> onMessageReaded;
    public UnityEvent<bool> onOldMessageEnded;
    public UnityEvent onChoiceSelect;

    private string actualSpeakerName = string.Empty;

    private IList<Branch> branches = new List<Branch>();
    private IList<Branch> choicesToShow = new List<Branch>();
    private bool dialogIsFinished = true;

    /// <summary>
    /// Number of the block being played, taken from ProgressivoChat at each dialogue pause.
    /// </summary>
    private float chatAttuale;
    /// <summary>
    /// Last block the player has read, loaded from the speaker's _ChatLetta variable; messages in
    /// blocks up to this number count as read.
    /// </summary>
    private float ultimaChatLetta;
    /// <summary>
    /// The speaker's _ChatAttiva value; navigation unlocks when the current block and the last-read
    /// block both reach it.
    /// </summary>
    private float chatAttiva;
    private bool firstChatMessageReaded; // necessario per la coloritura delle bolle

    void Start()
    {
        flowPlayer = GetComponent<ArticyFlowPlayer>();

        // Makes this the global script method provider, so the last instance to start wins.
        ArticyDatabase.DefaultMethodProvider = this;

        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener("Chat.*", OnVarChanged);
    }

    void OnDestroy()
    {
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener("Chat.*", OnVarChanged);
    }

    private void OnVarChanged(string aVariable, object aValue)
    {
        // The bool cast only happens for names with the suffix; e.g. Chat.x_ConversazioneAttiva
        // becomes x, which is matched against lowercased speaker names, and false values are
        // ignored.
        if (aVariable.Contains("_ConversazioneAttiva") && (bool)aValue)
        {
            var conv = GetConversationBySpeakerName(aVariable.Replace("_ConversazioneAttiva", string.Empty).Replace("Chat.", string.Empty));
            if (conv != null)
            {
                onNewConversation?.Invoke(GetChatConversationDataFromArticyObject(conv));
            }
        }
    }

    public void TestPubSubMessage(IMessage message)
    {
        // Only ChatOldMessageReadingEnd is recognised, and it is only logged; other messages fall
        // through.
        switch (message)
        {
            case ChatOldMessageReadingEnd instance:
                Debug.Log("FINE LETTURA MESSAGGI GIA LETTI");
                break;
        }
    }

    public List<ChatConversationData> GetActiveConversations(bool usedInMinigame = false)
    {
        var convos = ArticyDatabase.GetAllOfType<ChatConversation>();
        var activeConversations = new List<ChatConversationData>();
        // A conversation is active when its bound variable script evaluates to true; with the
        // default argument, only conversations not used in the minigame are returned.
        foreach (var conv in convos.Where(a => a.GetFeatureVariableBinding().VariableName.CallScript(null, null) == true
            && a.GetFeatureChatConversationProperties().UsedInBeaMinigame == usedInMinigame))
        {
            activeConversations.Add(GetChatConversationDataFromArticyObject(conv));
        }
        return activeConversations;
    }

    private ChatConversationData GetChatConversationDataFromArticyObject(ChatConversation conv)
    {
        var chatData = conv.GetFeatureChatConversationProperties();
        // The last message text comes from Chat.<lowercased speaker>_UltimoMessaggio.
        var lastMessage = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>($"Chat.{chatData.SpeakerName.ToLower()}_UltimoMessaggio");

        var chatConversationData = new ChatConversationData();

        chatConversationData.speakerImage = chatData.SpeakerImage.LoadAssetAsSprite();
        chatConversationData.speakerName = chatData.SpeakerName;
        chatConversationData.lastMessage = lastMessage;
        chatConversationData.isForMinigame = chatData.UsedInBeaMinigame;
        chatConversationData.articyConversationObject = conv;

        Debug.Log($"CHAT {chatData.SpeakerName} | LastMessage: {lastMessage}");
        return chatConversationData;
    }

    private ChatConversation GetConversationBySpeakerName(string speaker)
    {
        // Two conversations whose speaker names match after lowercasing make SingleOrDefault
        // throw; no match gives null.
        return ArticyDatabase.GetAllOfType<ChatConversation>()
            .SingleOrDefault(c => c.GetFeatureChatConversationProperties().SpeakerName.ToLower() == speaker);
    }

    public void OpenConversation(ArticyObject conversation)
    {
        // Prendiamo tutte le variabili che ci servono per mostrare i messaggi con i flag corretti
        var speakerName = (conversation as ChatConversation).GetFeatureChatConversationProperties().SpeakerName.ToLower();
        actualSpeakerName = speakerName;
        ultimaChatLetta = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<float>($"Chat.{speakerName}_ChatLetta");
        chatAttiva = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<float>($"Chat.{speakerName}_ChatAttiva");
        isMinigameConversation = (conversation as ChatConversation).GetFeatureChatConversationProperties().UsedInBeaMinigame;

        backButton.interactable = false;
        if (homeButton != null)
        {
            homeButton.interactable = false;
        }
        isConversationOpen = true;
        // Assigned last, so the progress numbers, the minigame flag and the open state are ready
        // when the flow reaches OnFlowPlayerPaused.
        flowPlayer.StartOn = conversation;
    }

    public void CloseConversation()
    {
        flowPlayer.FinishCurrentPausedObject(0, 0); // tutto a 0 per forzare il finish
        flowPlayer.StartOn = null;
        // chatAttuale is left as it is until the next dialogue pause overwrites it.
        isConversationOpen = false;
        isMinigameConversation = false;
        firstChatMessageReaded = false;
        actualSpeakerName = string.Empty;
    }

    public void ReadNextMessage() // bottone NEXT
    {
        // Does nothing while no conversation is open.
        if (isConversationOpen)
        {
            flowPlayer.Play();
        }
    }

    public void OnFlowPlayerPaused(IFlowObject aObject)
    {
        if (aObject is Articy.Unity.Interfaces.IFlowFragment flowFragment) // mid-flow flow fragments (solo in articy)
        {
            flowPlayer.Play();
            return;
        }

        if (aObject is Articy.Unity.Interfaces.IDialogue) // metadata CHAT_LETTURA 
        {
            // Each dialogue starts a new block, so the new-messages signal is rearmed here.
            chatAttuale = (aObject as IObjectWithFeatureChatFragmentProperties).GetFeatureChatFragmentProperties().ProgressivoChat;
            firstChatMessageReaded = false;
            flowPlayer.Play();
            return;
        }

        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().UseDefaultSortingOrder();
        // Fires once per block, on the first pause beyond the last read block; e.g. with
        // ultimaChatLetta 2, the first such pause in block 3 invokes onOldMessageEnded(false).
        if (chatAttuale > ultimaChatLetta && !firstChatMessageReaded) // testo nuovi messaggi
        {
            firstChatMessageReaded = true;
            onOldMessageEnded?.Invoke(false);
        }

        if (aObject is Articy.LanveNor.EmptyDialog) // fine di un blocco di conversazione
        {
            // così il player sa se deve mostrare il pulsante per andare avanti o il prossimo blocco di chat automaticamente
            ultimaChatLetta = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<float>($"Chat.{actualSpeakerName}_ChatLetta");

            flowPlayer.Play();

            // così il PLAYER sa che deve aspettare che PLAYER prema next prima di andare al branch successivo
            if (chatAttuale == ultimaChatLetta && ultimaChatLetta == chatAttiva)
            {
                backButton.interactable = true;
                if (homeButton != null)
                {
                    homeButton.interactable = true;
                }
                onOldMessageEnded?.Invoke(true);
            }
            return;
        }

        // nuovo messaggio
        string text = string.Empty;
        if (aObject is IObjectWithText dialogFragment)
        {
            text = dialogFragment.Text;
        }
        // Objects without text return here without calling Play, so the flow stays paused on them.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        // salvataggio informazioni sull'oggetto messaggio
        string speakerName = string.Empty;
        if (aObject is IObjectWithSpeaker obj)
        {
            speakerName = (obj.Speaker as IObjectWithDisplayName).DisplayName;
        }

        Sprite speakerImage = null;
        if (aObject is IObjectWithPreviewImage obj2)
        {
            speakerImage = (obj2.PreviewImage as Articy.Unity.Interfaces.IAsset).LoadAssetAsSprite();
        }

        // e.g. chatAttuale 2 with ultimaChatLetta 3 counts as read and auto-advances below; a new
        // message waits for ReadNextMessage.
        bool isAlreadyReadedMessage = chatAttuale <= ultimaChatLetta;

        var msgData = new ChatMessageData();
        msgData.speakerImage = speakerImage;
        msgData.speakerName = speakerName;
        msgData.message = text;
        msgData.isMinigame = isMinigameConversation;
        msgData.isAlreadyReadedMessage = isAlreadyReadedMessage;

        onMessageReaded?.Invoke(msgData);

        Debug.Log($"{speakerName}: {text}");

        // se il messaggio è già stato letto saltiamo direttamente al prossimo
        if (isAlreadyReadedMessage)
        {
            flowPlayer.Play();
        }
    }

    public void OnBranchesUpdated(IList<Branch> aBranches)
    {
        branches = aBranches;

        // se c'è solo una scelta possibile e l'abbiamo già letta andiamo avanti in automatico
        if (chatAttuale <= ultimaChatLetta && aBranches.Count == 1)
        {
            flowPlayer.Play(aBranches[0]);
        }

        // gestiamo le possibili scelte da mostrare nascondendo quelle per progressione automatica
        dialogIsFinished = true;
        // The dialogue counts as unfinished if any branch leads to a dialogue fragment; with no
        // such branch, the pending choices are dropped.
        foreach (var branch in aBranches)
        {
            if (branch.Target is Articy.Unity.Interfaces.IDialogueFragment)
            {
                dialogIsFinished = false;
            }
        }
        if (!dialogIsFinished)
        {
            // The branch list itself is kept, not a copy, until ShowChoices publishes it and
            // clears it.
            choicesToShow = aBranches;
            // per la modalità automatica blocchiamo le scelte dei player
            if (aBranches.Count > 1)
            {
                onChoiceSelect?.Invoke();
            }
        }
        else // conversazione terminata
        {
            choicesToShow.Clear();
            if (aBranches.Count > 1) // ultimo messaggio no active
            {
                onChoiceSelect?.Invoke();
            }
        }
    }

    public void ShowChoices()
    {
        // Switches to the active sorting order, the counterpart of the default order that is set
        // on each non-container pause.
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().UseActiveSortingOrder();
        PubSub.Publish(ShowDialogChoices.Create(flowPlayer, choicesToShow));
        // Cleared after publishing, so the same choices are handed out only once.
        choicesToShow.Clear();
    }

    /// <summary>
    /// Required by the script method provider interfaces; this class only stores the value.
    /// </summary>
    public bool IsCalledInForecast { get; set; }
}
