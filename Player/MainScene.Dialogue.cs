using Articy.Unity;
using Febucci.UI;
using MoreMountains.Feedbacks;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The HUD's dialogue part of MainScene, as the scene holds it: the actor text box
/// (PlayerUIController), the choices (ShowChoicesUIController with its BranchChoice prefab), the
/// step button, the narrator, tutorial and quest panels, the dialogue screens of the phone apps
/// (target, Cynerex, news), the timetable sheet, the clock and the mental-health bar, each with the
/// PubSub listener links the scene makes.
/// Names to click: "DialogueStepForwardButton" (next line), "DialogBubble" (the whole line while it
/// types, then the next line), "SoftChoice", "StrongChoice", "SpecialChoice" (soft/strong/special
/// choices), "BranchChoice(Clone)" (the first default choice), the narrator, tutorial, quest and
/// phone app texts ("NarratorText", "TutorialText", "QuestDescription", "TargetText",
/// "CynerexText", "NewsText": next line), "NewsNext", "NewsPrev", "NewsFine" (the news app's
/// paging and end) and "QuestUIButton" (shows and hides the quest notice).
/// </summary>
public static partial class MainScene
{
    /// <summary>The actor text box controller.</summary>
    public static PlayerUIController PlayerUI;

    /// <summary>The choices controller.</summary>
    public static ShowChoicesUIController ChoicesUI;

    /// <summary>The narrator panel controller.</summary>
    public static NarratorUIController NarratorUI;

    /// <summary>The tutorial panel controller.</summary>
    public static TutorialUIController TutorialUI;

    /// <summary>The quest notice controller.</summary>
    public static QuestUIController QuestUI;

    /// <summary>The target app's dialogue screen.</summary>
    public static TargetAppUIController TargetAppUI;

    /// <summary>The Cynerex app's dialogue screen.</summary>
    public static CynerexAppUIController CynerexAppUI;

    /// <summary>The news app's article screen.</summary>
    public static NewsAppUIController NewsAppUI;

    /// <summary>The class timetable sheet.</summary>
    public static UIFoglioOrarioLezioni FoglioOrarioUI;

    /// <summary>The time-of-day clock.</summary>
    public static OrologioUI Orologio;

    /// <summary>The mental-health bar.</summary>
    public static ArticySaluteMentaleBar SaluteMentaleBar;

    /// <summary>
    /// Builds the dialogue HUD under the HUD and links it to the SceneHandler (its UI fields, and
    /// its ShowChoices listening to PSMTextAnimationState). The root is filled while inactive and
    /// shown at the end, so every component wakes with its fields set.
    /// </summary>
    static partial void BuildDialogueUI(Transform hud)
    {
        SceneHandler aSceneHandler = SceneHandler;
        GameObject root = Ui("DialogueUI", hud);
        root.SetActive(false);
        aSceneHandler.playerDialogUI = root.AddComponent<Canvas>();
        aSceneHandler.playerBlockingInputUI = Ui("PlayerBlockingInput", root.transform).AddComponent<Image>();
        aSceneHandler.playerBlockingInputUI.raycastTarget = false;
        aSceneHandler.speakerImage = Ui("SpeakerImage", root.transform).AddComponent<Image>();

        // Actor text box: portrait, name, item slots and the bubble whose label is typed out.
        GameObject widget = Ui("DialogWidget", root.transform);
        PlayerUI = widget.AddComponent<PlayerUIController>();
        PlayerUI.dialogWidget = widget;
        PlayerUI.actorImage = Ui("ActorImage", widget.transform).AddComponent<Image>();
        PlayerUI.nameBox = Ui("NameBox", widget.transform).AddComponent<Image>();
        PlayerUI.nameText = DlgLabel("NameText", PlayerUI.nameBox.transform);
        PlayerUI.aforismBox = Ui("AforismBox", widget.transform).AddComponent<Image>();
        PlayerUI.dialogBubble = Ui("DialogBubble", widget.transform).AddComponent<Image>();
        GameObject textObject = Ui("DialogText", PlayerUI.dialogBubble.transform);
        PlayerUI.textboxDialog = DlgLabel(textObject);
        PlayerUI.textboxDialog.raycastTarget = false;
        textObject.AddComponent<TextAnimatorTextMeshProUGUI>();
        PlayerUI.dialogText = textObject.AddComponent<ArticyLocaCaretaker>();
        DialogueBaloon baloon = PlayerUI.dialogBubble.gameObject.AddComponent<DialogueBaloon>();
        baloon.textAnim = textObject.AddComponent<TextAnimatorPlayer>();
        PlayerUI.primarySlot = DlgSlot("PrimarySlot", widget.transform);
        PlayerUI.secondarySlot = DlgSlot("SecondarySlot", widget.transform);

        // Choices: the soft/strong/special widget and the default list filled from the prefab.
        GameObject choices = Ui("ChoicesUI", root.transform);
        ChoicesUI = choices.AddComponent<ShowChoicesUIController>();
        ChoicesUI.choiceWidgetSoftStrong = Ui("ChoiceWidgetSoftStrong", choices.transform);
        ChoicesUI.softBranchChoice = DlgChoice("SoftChoice", ChoicesUI.choiceWidgetSoftStrong.transform);
        ChoicesUI.strongBranchChoice = DlgChoice("StrongChoice", ChoicesUI.choiceWidgetSoftStrong.transform);
        ChoicesUI.specialBranchChoice = DlgChoice("SpecialChoice", ChoicesUI.choiceWidgetSoftStrong.transform);
        ChoicesUI.choiceWidgetSoftStrong.SetActive(false);
        ChoicesUI.choiceWidgetMultiple = Ui("ChoiceWidgetMultiple", choices.transform);
        ChoicesUI.branchLayoutPanel = (RectTransform)Ui("BranchLayoutPanel", ChoicesUI.choiceWidgetMultiple.transform).transform;
        ChoicesUI.branchLayoutPanel.gameObject.SetActive(false);
        GameObject prefab = Engine.MakePrefab(new GameObject("BranchChoice", typeof(RectTransform)));
        DlgChoice(prefab);
        ChoicesUI.branchPrefab = prefab;

        // Step button: hidden until a line is fully shown.
        GameObject step = Ui("DialogueStepForwardButton", root.transform);
        step.AddComponent<Image>();
        DialogueStepForwardButton stepButton = step.AddComponent<DialogueStepForwardButton>();

        NarratorUI = DlgPanel<NarratorUIController>("NarratorUI", root.transform, out GameObject narratorBox);
        NarratorUI.uiContainer = narratorBox;
        NarratorUI.textBox = DlgLabel("NarratorText", narratorBox.transform);

        TutorialUI = DlgPanel<TutorialUIController>("TutorialUI", root.transform, out GameObject tutorialBox);
        TutorialUI.uiContainer = tutorialBox;
        TutorialUI.textBox = DlgLabel("TutorialText", tutorialBox.transform);

        QuestUI = DlgPanel<QuestUIController>("QuestUI", root.transform, out GameObject questBox);
        QuestUI.uiContainer = questBox;
        QuestUI.titleTextBox = DlgLabel("QuestTitle", questBox.transform);
        QuestUI.descriptionTextBox = DlgLabel("QuestDescription", questBox.transform);
        CanvasGroup questGroup = questBox.AddComponent<CanvasGroup>();
        QuestUI.showUIFeedback = DlgFader("QuestShowFeedback", QuestUI.transform, questGroup, MMFeedbacks.Directions.TopToBottom);
        QuestUI.hideUIFeedback = DlgFader("QuestHideFeedback", QuestUI.transform, questGroup, MMFeedbacks.Directions.BottomToTop);
        Button("QuestUIButton", root.transform, QuestUI.ToggleUI).gameObject.AddComponent<Image>();

        // The phone apps' dialogue screens; a click on one steps the dialogue on.
        GameObject apps = Ui("PhoneAppsDialogue", root.transform);
        TargetAppUI = Ui("TargetAppUI", apps.transform).AddComponent<TargetAppUIController>();
        TargetAppUI.gameObject.AddComponent<AdvanceDialogueOnClick>();
        TargetAppUI.textBox = DlgLabel("TargetText", TargetAppUI.transform);
        CynerexAppUI = Ui("CynerexAppUI", apps.transform).AddComponent<CynerexAppUIController>();
        CynerexAppUI.gameObject.AddComponent<AdvanceDialogueOnClick>();
        CynerexAppUI.textBox = DlgLabel("CynerexText", CynerexAppUI.transform);
        // The skill tree starts hidden; the story's cynerexShowSkilltree opens and closes it.
        CanvasGroup skilltree = Ui("CynerexSkilltree", CynerexAppUI.transform).AddComponent<CanvasGroup>();
        skilltree.alpha = 0f;
        skilltree.interactable = skilltree.blocksRaycasts = false;
        CynerexAppUI.showSkilltreeFeedback = DlgFader("CynerexSkilltreeFeedback", CynerexAppUI.transform, skilltree, MMFeedbacks.Directions.TopToBottom);
        VariableListener(CynerexAppUI.transform, "VariabiliAppTelefono.cynerexShowSkilltree", CynerexAppUI.ShowSkilltree, CynerexAppUI.HideSkilltree);
        VariableListener(CynerexAppUI.transform, "GameState.EndGame", CynerexAppUI.HandleEndGame);
        NewsAppUI = Ui("NewsAppUI", apps.transform).AddComponent<NewsAppUIController>();
        NewsAppUI.gameObject.AddComponent<AdvanceDialogueOnClick>();
        NewsAppUI.image = Ui("NewsImage", NewsAppUI.transform).AddComponent<Image>();
        NewsAppUI.textBox = DlgLabel("NewsText", NewsAppUI.transform);
        NewsAppUI.pagingText = DlgLabel("NewsPaging", NewsAppUI.transform);
        NewsAppUI.pagingNextButton = Button("NewsNext", NewsAppUI.transform, NewsAppUI.NextNews).gameObject.AddComponent<Image>();
        NewsAppUI.pagingPrevButton = Button("NewsPrev", NewsAppUI.transform, NewsAppUI.PrevNews).gameObject.AddComponent<Image>();
        Button("NewsFine", NewsAppUI.transform, NewsAppUI.FinishDialogNews).gameObject.AddComponent<Image>();
        NewsAppUI.onFinishDialog.AddListener(() => aSceneHandler.DialogStepForward());
        NewsAppUI.newsIndexVariableName = "VariabiliAppTelefono.newsIndiceNotiziaAttuale";
        NewsAppUI.newsCountVariableName = "VariabiliAppTelefono.newsNumeroNotizie";
        NewsAppUI.newsReadedVariableName = "VariabiliAppTelefono.newsNumeroNotizieLette";

        // The class timetable: its fader fades the sheet's own canvas group in and out.
        FoglioOrarioUI = Ui("FoglioOrarioLezioniUI", root.transform).AddComponent<UIFoglioOrarioLezioni>();
        FoglioOrarioUI.panelFoglio = Ui("PanelFoglio", FoglioOrarioUI.transform).AddComponent<CanvasGroup>();
        FoglioOrarioUI.tutorialPanel = Ui("FoglioTutorial", FoglioOrarioUI.panelFoglio.transform);
        FoglioOrarioUI.tutorialPanel.SetActive(false);
        FoglioOrarioUI.screenFader = DlgFader("FoglioFader", FoglioOrarioUI.transform, FoglioOrarioUI.panelFoglio, MMFeedbacks.Directions.TopToBottom);
        FoglioOrarioUI.onOpen.AddListener(FoglioOrarioUI.ShowTutorial);

        Orologio = Ui("Orologio", root.transform).AddComponent<OrologioUI>();
        Orologio.imgOrologio = Orologio.gameObject.AddComponent<Image>();
        GameObject bar = Ui("SaluteMentaleBar", root.transform);
        bar.AddComponent<Slider>();
        SaluteMentaleBar = bar.AddComponent<ArticySaluteMentaleBar>();

        // The PubSub listener links, beside the HUD so that they listen while it is hidden.
        GameObject links = Ui("DialogueUIListeners", hud.parent);
        Listen(links, aSceneHandler.ShowChoices, "PSMTextAnimationState");
        Listen(links, stepButton.ChangeTextAnimationState, "PSMTextAnimationState");
        Listen(links, baloon.HandleTextAnimationState, "PSMTextAnimationState");
        Listen(links, ChoicesUI.ShowBranchesChoice, "ShowDialogChoices");
        Listen(links, PlayerUI.ChangeActorUI, "PSMActorSpeaking");
        Listen(links, PlayerUI.ShowHideDialogBubbleListener, "PSMShowHideDialogBubble");
        Listen(links, PlayerUI.EnableDisablePlayerUIListener, "PSMEnableDisablePlayerUI");
        Listen(links, NarratorUI.SetNarratorUI, "PSMNarratorSpeaking", "PSMNarratorShowHideHUD");
        Listen(links, TutorialUI.SetTutorialUI, "PSMTutorialSpeaking", "PSMTutorialShowHideHUD");
        Listen(links, QuestUI.SetQuestUI, "PSMQuestUpdate", "PSMQuestShowHideHUD");
        Listen(links, TargetAppUI.SetText, "PSMTargetAppSpeaking");
        Listen(links, CynerexAppUI.SetText, "PSMCynerexAppSpeaking");
        Listen(links, NewsAppUI.SetArticleUI, "PSMNewsAppSpeaking");
        Listen(links, FoglioOrarioUI.OpenClose, "OpenFoglioOrarioLezioniUI");

        root.SetActive(true);
    }

    private static TextMeshProUGUI DlgLabel(string aName, Transform aParent)
    {
        return DlgLabel(Ui(aName, aParent));
    }

    private static TextMeshProUGUI DlgLabel(GameObject aObject)
    {
        TextMeshProUGUI label = aObject.AddComponent<TextMeshProUGUI>();
        label.text = string.Empty;
        return label;
    }

    /// <summary>A panel controller with a hidden container child; a click on the panel steps the dialogue on.</summary>
    private static T DlgPanel<T>(string aName, Transform aParent, out GameObject aContainer) where T : Component
    {
        T controller = Ui(aName, aParent).AddComponent<T>();
        controller.gameObject.AddComponent<AdvanceDialogueOnClick>();
        aContainer = Ui(aName + "Container", controller.transform);
        aContainer.SetActive(false);
        return controller;
    }

    private static BranchChoice DlgChoice(string aName, Transform aParent)
    {
        return DlgChoice(Ui(aName, aParent));
    }

    /// <summary>A clickable choice button with its label on a child.</summary>
    private static BranchChoice DlgChoice(GameObject aObject)
    {
        aObject.AddComponent<Image>();
        BranchChoice choice = aObject.AddComponent<BranchChoice>();
        choice.text = DlgLabel(aObject.name + "Text", aObject.transform);
        choice.text.raycastTarget = false;
        return choice;
    }

    private static MainInventorySlot DlgSlot(string aName, Transform aParent)
    {
        GameObject go = Ui(aName, aParent);
        go.AddComponent<Image>();
        go.AddComponent<ArticyReference>();
        MainInventorySlot slot = go.AddComponent<MainInventorySlot>();
        slot.icon = Ui(aName + "Icon", go.transform).AddComponent<Image>();
        return slot;
    }

    /// <summary>A Feel player whose fade (stand-in field canvasGroupTarget) acts on aGroup.</summary>
    private static MMF_Player DlgFader(string aName, Transform aParent, CanvasGroup aGroup, MMFeedbacks.Directions aDirection)
    {
        MMF_Player player = Ui(aName, aParent).AddComponent<MMF_Player>();
        player.canvasGroupTarget = aGroup;
        player.Direction = aDirection;
        return player;
    }
}
