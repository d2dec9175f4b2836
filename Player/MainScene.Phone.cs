using System.Collections.Generic;
using Articy.Unity;
using MoreMountains.Feedbacks;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The phone part of MainScene, as the scene holds it: UITelefono with its fade (the Feel player's
/// stand-in field canvasGroupTarget), its close button and its app prefabs (Chat, Mappa, SkillTree,
/// Target, News, Cynerex), each with its icon and badge, its own fade and a home button; the chat
/// app (ChatUIController with its flow player, ChatAppUIControllerLinker with the bubble prefabs),
/// the map tiles (MapElementUIController, ClickableZoneUI when the data holds the tile's zone),
/// the skill tree (SkillTree, one SkillButton per vertebra) and GameProgression; the PubSub
/// listener of UITelefono.OpenClose; and one BoolVariableListener per app badge, so the story's
/// VariabiliAppTelefono.&lt;app&gt;NotificaAttiva shows and clears the app's badge (PhoneApp.Notifica).
/// Names to click: "&lt;App&gt;Icon(Clone)" (open an app), "&lt;App&gt;Home" (close it), "TelefonoClose",
/// "ChatConversation(Clone)" (open a chat), "ChatBack", "ChatResponse" (send the typed answer),
/// "BranchChoice(Clone)" (a chat choice), "Mappa&lt;Place&gt;" (travel), "VertebraNNSkill1"/"Skill2".
/// </summary>
public static partial class MainScene
{
    /// <summary>The phone.</summary>
    public static UITelefono Telefono;

    /// <summary>
    /// The map tiles: tile name, unlock variable, location technical name and the Conditional_Zone
    /// (technical name) whose click leads there.
    /// </summary>
    public static readonly string[][] MapTiles =
    {
        new[] { "MappaCorridoio", "VariabiliAppTelefono.mappaCorridoioAttiva", "Loc_Corridoio", "Zone_MappaCorridoio" },
        new[] { "MappaAulaScienze", "VariabiliAppTelefono.mappaAulaScienzeAttiva", "Loc_AulaScienze", "Zone_MappaAulaScienze" },
        new[] { "MappaCaffetteria", "VariabiliAppTelefono.mappaCaffetteriaAttiva", "Loc_Caffetteria", "Zone_MappaCaffetteria" },
        new[] { "MappaPalestra", "VariabiliAppTelefono.mappaPalestraAttiva", "Loc_Palestra", "Zone_MappaPalestra" },
        new[] { "MappaBagnoFemminile", "VariabiliAppTelefono.mappaBagnoFAttiva", "Loc_BagnoFemminile", "Zone_MappaBagnoFemminile" },
        new[] { "MappaSegreteria", "VariabiliAppTelefono.mappaSegreteriaAttiva", "Loc_Segreteria", "Zone_MappaSegreteria" },
    };

    /// <summary>
    /// Builds the phone under the HUD, filled while inactive and shown at the end, so UITelefono's
    /// Awake instantiates the apps with every link set.
    /// </summary>
    static partial void BuildPhone(Transform hud)
    {
        GameObject root = Ui("Telefono", hud);
        root.SetActive(false);
        Telefono = root.AddComponent<UITelefono>();
        Telefono.panelTelefono = Ui("PanelTelefono", root.transform).AddComponent<CanvasGroup>();
        Transform panel = Telefono.panelTelefono.transform;
        Telefono.screen = Ui("Screen", panel).AddComponent<Image>();
        Telefono.screenFader = PhoneFader("TelefonoFader", root.transform, Telefono.panelTelefono);
        Telefono.notification = Ui("TelefonoNotification", root.transform).AddComponent<MMF_Player>();
        Telefono.appContainer = Ui("AppContainer", panel).transform;
        Telefono.iconContainer = Ui("IconContainer", panel).transform;
        Telefono.ButtonCanvas = Ui("TelefonoButtons", panel).AddComponent<CanvasGroup>();
        // The close button sends the scene's serialized message: a new OpenTelephoneUI, opening false.
        PubSubMessage close = new PubSubMessage { messageType = nameof(OpenTelephoneUI) };
        Button("TelefonoClose", Telefono.ButtonCanvas.transform, close.Send);

        SetField(Telefono, "apps", new List<PhoneApp>
        {
            BuildChatApp(),
            BuildMapApp(),
            BuildSkillTreeApp(),
            PhonePrefabApp("Target", out _),
            PhonePrefabApp("News", out _),
            PhonePrefabApp("Cynerex", out _),
        });
        Listen(root, Telefono.OpenClose, nameof(OpenTelephoneUI), nameof(OpenTelephoneAppUI));

        // The badge listeners leave sendOnAwake off: an app's Notifica needs the icon its
        // Initialize makes, so they answer only the story's later changes.
        GameObject badges = Ui("NotificheApp", root.transform);
        foreach (string app in new[] { "Chat", "Cynerex", "Mappa", "News", "Target" })
        {
            VariableListener(badges.transform, "VariabiliAppTelefono." + app.ToLowerInvariant() + "NotificaAttiva",
                () => Telefono.GetApp(app).Notifica(true), () => Telefono.GetApp(app).Notifica(false));
        }

        Obj("GameProgression").AddComponent<GameProgression>();
        root.SetActive(true);
    }

    /// <summary>
    /// An app prefab: the PhoneApp on a full-screen UI object with its canvas group, its fade,
    /// its icon prefab (button and hidden badge) and a home button that closes it.
    /// </summary>
    private static PhoneApp PhonePrefabApp(string aName, out Transform aScreen)
    {
        GameObject go = Engine.MakePrefab(new GameObject(aName + "App", typeof(RectTransform)));
        go.AddComponent<Image>();
        CanvasGroup group = go.AddComponent<CanvasGroup>();
        PhoneApp app = go.AddComponent<PhoneApp>();
        app.appName = aName;
        SetField(app, "canvasGroup", group);
        app.opening = PhoneFader(aName + "Fader", go.transform, group);

        GameObject icon = Engine.MakePrefab(new GameObject(aName + "Icon", typeof(RectTransform)));
        icon.AddComponent<Image>();
        AppIcon appIcon = icon.AddComponent<AppIcon>();
        appIcon.button = icon.AddComponent<Button>();
        appIcon.notifica = Ui(aName + "Badge", icon.transform);
        appIcon.notifica.SetActive(false);
        SetField(app, "iconPrefab", appIcon);

        Button(aName + "Home", go.transform, app.Closing);
        aScreen = go.transform;
        return app;
    }

    /// <summary>
    /// The chat app: the conversation list, the open chat with its pooled bubbles, the answer
    /// button, and the ChatUIController (with its own flow player) linked to the view by the
    /// four events the scene sets.
    /// </summary>
    private static PhoneApp BuildChatApp()
    {
        PhoneApp app = PhonePrefabApp("Chat", out Transform screen);

        GameObject providerObject = Ui("ChatProvider", screen);
        providerObject.AddComponent<ArticyFlowPlayer>();
        ChatUIController provider = providerObject.AddComponent<ChatUIController>();

        GameObject view = Ui("ChatView", screen);
        ChatAppUIControllerLinker linker = view.AddComponent<ChatAppUIControllerLinker>();
        linker.chatProvider = provider;
        linker.ownerCharacter = "Andrea";
        linker.chatListRect = (RectTransform)Ui("ChatList", view.transform).transform;
        linker.chatButtonGroup = linker.chatListRect.gameObject.AddComponent<CanvasGroup>();

        GameObject chatScreen = Ui("ChatScreen", view.transform);
        linker.chatImage = Ui("ChatImage", chatScreen.transform).AddComponent<Image>();
        linker.chatName = Text("ChatName", chatScreen.transform, string.Empty);
        ScrollRect scroll = Ui("ChatScroll", chatScreen.transform).AddComponent<ScrollRect>();
        RectTransform content = (RectTransform)Ui("ChatContent", scroll.transform).transform;
        RectTransform messages = (RectTransform)Ui("ChatMessages", content).transform;
        SetField(linker, "scrollRect", scroll);
        SetField(linker, "contentPanel", content);
        SetField(linker, "messagesListRect", messages);
        SetField(linker, "scrollSpeed", 2f);
        SetField(linker, "minSubtitleSeconds", 1f);
        SetField(linker, "subtitleCharsPerSecond", 20f);
        SetField(linker, "additionalSeconds", 0.5f);
        Button response = Button("ChatResponse", chatScreen.transform, linker.playerInput);
        response.interactable = false;
        GameObject responseText = Text("ChatResponseText", response.transform, string.Empty).gameObject;
        responseText.SetActive(false);
        SetField(linker, "responseButton", response);
        SetField(linker, "responseText", responseText);
        linker.chatOpenClose = PhoneFader("ChatOpenClose", view.transform, null);
        linker.inputIconScale = PhoneFader("ChatInputIconScale", view.transform, null);
        linker.tooltip = response.gameObject.AddComponent<PhoneAppTooltip>();
        linker.tooltip.tooltip = (RectTransform)ChatBubblePrefab("ChatTooltip", false, response.transform).transform;
        linker.poolHolder = (RectTransform)Ui("ChatPool", view.transform).transform;

        linker.chatButton = ChatConversationPrefab();
        linker.npcMessage = ChatBubblePrefab("ChatMessageNpc", false, null);
        linker.playerMessage = ChatBubblePrefab("ChatMessagePlayer", true, null);

        // Back closes the open chat; home is the app's own home button.
        linker.BackButton = Button("ChatBack", chatScreen.transform, linker.CloseChat);
        linker.BackButton.onClick.AddListener(provider.CloseConversation);
        linker.BackButton.gameObject.SetActive(false);
        linker.HomeButton = screen.Find("ChatHome").GetComponent<Button>();
        provider.backButton = linker.BackButton;
        provider.homeButton = linker.HomeButton;

        provider.onNewConversation.AddListener(linker.NewChatActivated);
        provider.onMessageReaded.AddListener(linker.NewMessageReceived);
        provider.onOldMessageEnded.AddListener(linker.EndReadedMessages);
        provider.onChoiceSelect.AddListener(linker.PlayerChoiceWait);
        app.onOpen.AddListener(linker.LoadConversationButtons);
        return app;
    }

    /// <summary>A chat bubble (prefab when no parent is given): name, text and avatar.</summary>
    private static ChatMessage ChatBubblePrefab(string aName, bool aIsPlayer, Transform aParent)
    {
        GameObject go = aParent == null ? Engine.MakePrefab(new GameObject(aName, typeof(RectTransform))) : Ui(aName, aParent);
        ChatMessage message = go.AddComponent<ChatMessage>();
        message.isPlayer = aIsPlayer;
        message.nome = Text(aName + "Nome", go.transform, string.Empty);
        message.text = Text(aName + "Text", go.transform, string.Empty);
        message.immagine = Ui(aName + "Immagine", go.transform).AddComponent<Image>();
        return message;
    }

    /// <summary>The conversation list entry prefab; its button opens the chat.</summary>
    private static ChatConversationButton ChatConversationPrefab()
    {
        GameObject go = Engine.MakePrefab(new GameObject("ChatConversation", typeof(RectTransform)));
        go.AddComponent<Image>();
        ChatConversationButton entry = go.AddComponent<ChatConversationButton>();
        entry.nome = Text("ChatConversationNome", go.transform, string.Empty);
        entry.lastMessage = Text("ChatConversationLastMessage", go.transform, string.Empty);
        entry.immagine = Ui("ChatConversationImmagine", go.transform).AddComponent<Image>();
        go.AddComponent<Button>().onClick.AddListener(entry.OpenChat);
        return entry;
    }

    /// <summary>
    /// The map app: one tile per place with its unlock variable, location, marker and hover
    /// label; a tile clicks through ClickableZoneUI (EventTrigger entries) when the articy data
    /// holds its Conditional_Zone.
    /// </summary>
    private static PhoneApp BuildMapApp()
    {
        PhoneApp app = PhonePrefabApp("Mappa", out Transform screen);
        TextMeshProUGUI hover = Text("MappaHoverText", screen, string.Empty);
        foreach (string[] tile in MapTiles)
        {
            GameObject go = Ui(tile[0], screen);
            MapElementUIController element = go.AddComponent<MapElementUIController>();
            element.variableName = tile[1];
            element.mapElement = go.AddComponent<Image>();
            element.activeImage = new Sprite { name = tile[0] + "Attiva" };
            element.inactiveImage = new Sprite { name = tile[0] + "Bloccata" };
            element.mapElement.sprite = element.inactiveImage;
            element.location = new ArticyRef();
            ArticyObject location = ArticyDatabase.GetObject(tile[2]);
            if (location != null) element.location.SetObject(location);
            element.mapMarkerIcon = Ui(tile[0] + "Marker", go.transform).AddComponent<Image>();
            element.mapMarkerIcon.raycastTarget = false;
            element.hoverTooltip = hover;

            ArticyObject zone = ArticyDatabase.GetObject(tile[3]);
            if (zone == null) continue;
            go.AddComponent<ArticyReference>().SetObject(zone);
            ClickableZoneUI clickable = go.AddComponent<ClickableZoneUI>();
            EventTrigger trigger = go.AddComponent<EventTrigger>();
            trigger.triggers.Add(Trigger(EventTriggerType.PointerClick, clickable.OnPointerClick));
            trigger.triggers.Add(Trigger(EventTriggerType.PointerEnter, clickable.OnPointerEnter));
            trigger.triggers.Add(Trigger(EventTriggerType.PointerExit, clickable.OnPointerExit));
        }
        return app;
    }

    private static EventTrigger.Entry Trigger(EventTriggerType aType, UnityEngine.Events.UnityAction<BaseEventData> aHandler)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry { eventID = aType };
        entry.callback.AddListener(aHandler);
        return entry;
    }

    /// <summary>
    /// The skill tree app: SkillTree with one SkillButton per vertebra (Vertebra01..06), each with
    /// its ORO and NERA marks, its choice panel of two SkillChoiceButtons and its SelectedSkill,
    /// and a shared tooltip. The choice buttons set VariabiliAppTelefono.targetTastoChiudiAbilitato
    /// (the close flag) and, on a tutorial tree, send SelectSkillPubSubMessage.
    /// </summary>
    private static PhoneApp BuildSkillTreeApp()
    {
        PhoneApp app = PhonePrefabApp("SkillTree", out Transform screen);
        SkillTree tree = Ui("SkillTreeView", screen).AddComponent<SkillTree>();
        tree.app = app;

        GameObject tooltip = Ui("SkillTooltip", screen);
        Image tooltipBox = tooltip.AddComponent<Image>();
        tooltipBox.enabled = false;
        Image tooltipIcon = Ui("SkillTooltipIcon", tooltip.transform).AddComponent<Image>();
        TextMeshProUGUI tooltipTitle = Text("SkillTooltipTitle", tooltip.transform, string.Empty);
        TextMeshProUGUI tooltipDescription = Text("SkillTooltipDescription", tooltip.transform, string.Empty);
        BoolVariableSetter closeSetter = tooltip.AddComponent<BoolVariableSetter>();
        closeSetter.variable = "VariabiliAppTelefono.targetTastoChiudiAbilitato";

        tree.skillButtons = new SerializedDictionary<string, SkillButton>();
        for (int i = 1; i <= 6; i++)
        {
            string vertebra = "Vertebra0" + i;
            GameObject go = Ui(vertebra, tree.transform);
            go.AddComponent<Image>();
            SkillButton branch = go.AddComponent<SkillButton>();
            branch.Vertebra = vertebra;
            branch.oro = Ui(vertebra + "Oro", go.transform);
            branch.nera = Ui(vertebra + "Nera", go.transform);
            branch.UI = Ui(vertebra + "Choice", go.transform);

            GameObject selectedObject = Ui(vertebra + "Selected", go.transform);
            selectedObject.AddComponent<ArticyReference>();
            selectedObject.AddComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            SelectedSkill selected = selectedObject.AddComponent<SelectedSkill>();
            selected.hoverIconTooltip = tooltipIcon;
            selected.hoverTitleTooltip = tooltipTitle;
            selected.hoverDescriptionTooltip = tooltipDescription;
            selected.hoverDescriptionContainer = tooltipBox;

            for (int slot = 1; slot <= 2; slot++)
            {
                GameObject choiceObject = Ui(vertebra + "Skill" + slot, branch.UI.transform);
                choiceObject.AddComponent<ArticyReference>();
                SkillChoiceButton choice = choiceObject.AddComponent<SkillChoiceButton>();
                choice.skillChoiceContainer = branch.UI;
                choice.selectedSkill = selected;
                choice.hoverIconTooltip = tooltipIcon;
                choice.hoverTitleTooltip = tooltipTitle;
                choice.hoverDescriptionTooltip = tooltipDescription;
                choice.hoverDescriptionContainer = tooltipBox;
                choice.selectSkillTutorial = new PubSubMessage { messageType = nameof(SelectSkillPubSubMessage) };
                choice.tastoChiudiSetter = closeSetter;
                GameObject image = Ui(vertebra + "Skill" + slot + "Image", choiceObject.transform);
                image.AddComponent<Image>().raycastTarget = false;
                if (slot == 1)
                {
                    branch.Skill1Button = choice;
                    branch.Skill1 = image;
                }
                else
                {
                    branch.Skill2Button = choice;
                    branch.Skill2 = image;
                }
            }
            tree.skillButtons.Add(vertebra, branch);
        }
        return app;
    }

    /// <summary>A Feel player whose fade (stand-in field canvasGroupTarget) acts on aGroup.</summary>
    private static MMF_Player PhoneFader(string aName, Transform aParent, CanvasGroup aGroup)
    {
        MMF_Player player = Ui(aName, aParent).AddComponent<MMF_Player>();
        player.canvasGroupTarget = aGroup;
        return player;
    }
}
