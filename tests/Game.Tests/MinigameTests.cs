/*
 * Runs each minigame from its start message to its result. Each test wires a controller's fields
 * by hand under an inactive root and links it to a MinigameFragment built by Fragment. It then
 * activates the root and advances the game by publishing CutsceneStartedMessage with the
 * fragment's name. The holds and ends counters, raised by every fragment's OnPause and OnEnd, mark
 * each hand-back, so a test waits on them between signals rather than guessing times. Kit.Boot in
 * the constructor and Kit.Shutdown in Dispose bracket every test, and each test ends by asserting
 * that Engine.Exceptions is empty.
 */
using System;
using System.Reflection;
using Articy.Unity;
using MoreMountains.Feedbacks;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The minigame framework and each minigame from its start message to its result. Each
/// test builds the minigame's objects as its location scene would (inspector links made by hand),
/// on top of MainScene (GameManager and SceneHandler). The timeline's minigame signals are the
/// CutsceneStartedMessage the tests publish.
/// </summary>
public class MinigameTests : IDisposable
{
    /// <summary>
    /// Number of OnPause invocations from any fragment built by Fragment; xUnit creates a new
    /// instance of the class per Fact, so it starts at 0 in every test.
    /// </summary>
    private int holds;
    /// <summary>
    /// Number of OnEnd invocations; tests wait for it to reach 1 as the sign that the minigame
    /// handed control back for good.
    /// </summary>
    private int ends;

    /// <summary>
    /// Runs before every Fact, because xUnit constructs the class anew for each one; Dispose runs
    /// after the test whether it passed or failed.
    /// </summary>
    public MinigameTests()
    {
        Kit.Boot();
    }

    public void Dispose()
    {
        Kit.Shutdown();
    }

    /// <summary>
    /// A minigame's fragment, linked as the scene links it: a PubSub listener sends
    /// CutsceneStartedMessage to StartMinigame; OnMinigame shows the minigame and calls its
    /// PlayMinigame; OnPause and OnEnd are counted.
    /// </summary>
    private MinigameFragment Fragment(string name, GameObject minigame, UnityAction play)
    {
        GameObject go = Kit.Go("Fragment_" + name);
        // Deactivated before AddComponent so Unity delays the component's Awake until go is
        // activated at the end, when every link below is in place.
        go.SetActive(false);
        MinigameFragment fragment = go.AddComponent<MinigameFragment>();
        // The name the framework matches against each signal: in the framework test a signal named
        // otherwise leaves plays at 0.
        Kit.Set(fragment, "minigameName", name);
        // Fresh events, so the listeners added here are the only ones the fragment fires.
        fragment.OnMinigame = new UnityEvent();
        fragment.OnPause = new UnityEvent();
        fragment.OnEnd = new UnityEvent();
        // Null for tests whose controller sits on a root they activate themselves, or that have no
        // minigame object at all.
        if (minigame != null)
        {
            // Added before play, and UnityEvent calls listeners in the order they were added, so
            // the minigame object is active by the time its play method runs.
            fragment.OnMinigame.AddListener(() => minigame.SetActive(true));
        }
        if (play != null)
        {
            fragment.OnMinigame.AddListener(play);
        }
        fragment.OnPause.AddListener(() => holds++);
        fragment.OnEnd.AddListener(() => ends++);
        // Connects the PubSub listener to StartMinigame while go is still inactive, so the
        // fragment reacts to no signal before it wakes.
        Kit.Listen(go, "CutsceneStartedMessage", fragment.StartMinigame);
        go.SetActive(true);
        return fragment;
    }

    private static void Signal(string name)
    {
        // Every listening fragment and CutsceneFragment receives the message; the tests rely on
        // only the one whose name matches reacting.
        Kit.Publish(new CutsceneStartedMessage() { name = name });
    }

    private void WaitHolds(int count)
    {
        // Waits up to 10 s for holds to reach count, then demands exact equality: WaitHolds(2)
        // passes when holds becomes 2 but fails if a stray pause pushed it to 3.
        Assert.True(Engine.RunUntil(() => holds >= count, 10f), "hold " + count + " not reached");
        Assert.Equal(count, holds);
    }

    /// <summary>Drags a DragFollowCurve item onto a point and releases it, as its EventTrigger would.</summary>
    private static void DragTo(DragFollowCurve item, Vector3 point)
    {
        // The same event data serves both calls, so the release happens at the point the drag was
        // given, one frame later.
        var data = new PointerEventData(EventSystem.current) { position = point };
        item.DragHandler(data);
        Engine.Frame();
        item.ReleaseHandler(data);
    }

    private static DragFollowCurve Draggable(string name, Transform parent, Vector3 position)
    {
        // Parented under the given transform; the Gio cards use the hand and the Bagno items their
        // own start rect.
        GameObject go = Kit.Rect(name, parent, position).gameObject;
        // Inactive while configured so the component wakes with its motion and events already set.
        go.SetActive(false);
        DragFollowCurve drag = go.AddComponent<DragFollowCurve>();
        SetDragMotion(drag);
        drag.OnTargetReached = new UnityEvent();
        drag.OnStartReached = new UnityEvent();
        go.SetActive(true);
        return drag;
    }

    /// <summary>The draggables' motion: speed 5, distance 50, a straight path at constant speed.</summary>
    private static void SetDragMotion(DragFollowCurve drag)
    {
        // Both curves are flat: curveOverTime stays at 0 from t 0 to 1 and speedOverTime stays at
        // 1.
        drag.speed = 5f;
        drag.distance = 50f;
        drag.curveOverTime = AnimationCurve.Linear(0f, 0f, 1f, 0f);
        drag.speedOverTime = AnimationCurve.Linear(0f, 1f, 1f, 1f);
    }

    /// <summary>An inactive minigame root under a new canvas, for the test to link before the scene wakes it.</summary>
    private static GameObject MinigameRoot(string name)
    {
        // Each root gets its own canvas; the root stays inactive so the controller's Awake waits
        // until the test activates it.
        GameObject root = Kit.Rect(name, Kit.Canvas(), Vector3.zero).gameObject;
        root.SetActive(false);
        return root;
    }

    private static PointerEventData Hit(GameObject target)
    {
        // Fills position, the current raycast and pointerClick with the target, so a handler that
        // reads any one of them finds the same object.
        return new PointerEventData(EventSystem.current)
        {
            position = target.transform.position,
            pointerCurrentRaycast = new RaycastResult { gameObject = target },
            pointerClick = target
        };
    }

    [Fact]
    public void FrameworkStartsByNameMarksSceneBusyBlocksThePauseMenuAndHandsBack()
    {
        // Counts calls of the play action, which OnMinigame runs on every matching signal.
        int plays = 0;
        // Registers Loc_Test with an empty loader and waits for the change to finish, so the
        // checks below run after a completed change into that scene.
        SceneManager.RegisterScene("Loc_Test", () => { });
        GameManager.Instance.ChangeScene("Loc_StartScreen", "Loc_Test");
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 10f));
        // Its active state shows whether Escape opened the pause menu.
        GameObject pausePanel = MainScene.PauseMenu.transform.Find("PausePanel").gameObject;
        MinigameFragment fragment = Fragment("MinigameProva", null, () => plays++);

        // A signal with another name must start nothing and leave Kit.Busy false.
        Signal("AltroMinigame");
        Assert.Equal(0, plays);
        Assert.False(Kit.Busy);

        // The matching name plays once and sets Kit.Busy; while it is set, Escape leaves the pause
        // panel inactive.
        Signal("MinigameProva");
        Assert.Equal(1, plays);
        Assert.True(Kit.Busy);
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.False(pausePanel.activeSelf);

        // Holding fires OnPause but keeps Kit.Busy true: a held minigame still blocks the pause
        // menu.
        fragment.HoldMinigame();
        Assert.Equal(1, holds);
        Assert.True(Kit.Busy);

        // A second matching signal plays the held minigame again, taking plays to 2.
        Signal("MinigameProva");
        Assert.Equal(2, plays);

        // Ending fires OnEnd once and clears Kit.Busy, after which Escape does open the pause
        // panel.
        fragment.EndMinigame();
        Assert.Equal(1, ends);
        Assert.False(Kit.Busy);
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.True(pausePanel.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void GioTarotWritesAttemptsAndEndsWhenTheCardIsPlaced()
    {
        // Kit.Var later reads the attempts variable under this exact name.
        GameObject root = MinigameRoot("MinigameGio");
        var gio = root.AddComponent<MinigameGioController>();
        gio.VarAttemptsName = "Minigame.gio_TentativiPosizionamentoTarocco";
        gio.locker = Kit.Go("Locker", root.transform);
        gio.holder = Kit.Rect("Holder", root.transform, Vector3.zero);
        gio.foglio = Kit.Go("Foglio", root.transform).AddComponent<CanvasGroup>();
        gio.backgroundPanel = Kit.Go("Background", root.transform);
        gio.handPanel = Kit.Go("HandPanel", root.transform);
        gio.tutorialPanel = Kit.Go("Tutorial", root.transform);
        Kit.Go("TutorialText", gio.tutorialPanel.transform).AddComponent<TextMeshProUGUI>();
        gio.outHolder = Kit.Rect("Out", root.transform, Vector3.zero);
        gio.timeSlider = Kit.Go("Slider", root.transform).AddComponent<Slider>();
        // Each name in the list is a controller field that Kit.Set fills with a feedback from
        // Kit.Fb under the root.
        foreach (string f in new[] { "timeFade", "foglioAppear", "handAppear", "endSequence", "lettera", "tarocchi", "original", "pickUp", "place" })
        {
            Kit.Set(gio, f, Kit.Fb(f, root.transform));
        }

        // Both cards are parented under this transform, which is also the selector's hand.
        RectTransform hand = Kit.Rect("ManoTarocchi", root.transform, Vector3.zero);
        gio.ManoTarocchi = hand;
        // The correct target is at x 500 and the other phrase at x -500; both cards are dropped on
        // the first.
        RectTransform phraseRight = Kit.Rect("FraseGiusta", root.transform, new Vector3(500, 300, 0));
        RectTransform phraseOther = Kit.Rect("FraseAltra", root.transform, new Vector3(-500, 300, 0));
        // Builds a card whose draggable sits at its slot under the hand, with its target and
        // feedbacks set, and routes its target and start events to the controller.
        CardData Card(string name, RectTransform target, float x)
        {
            RectTransform slot = Kit.Rect("Slot" + name, root.transform, new Vector3(x, 0, 0));
            DragFollowCurve drag = Draggable(name, hand, slot.position);
            CardData card = drag.gameObject.AddComponent<CardData>();
            card.cardName = name;
            card.handPosition = slot;
            card.correctTarget = target;
            card.drag = drag;
            card.fade = Kit.Fb("Fade" + name, drag.transform);
            card.targetHighlight = Kit.Fb("Highlight" + name, drag.transform);
            card.handSize = drag.gameObject.AddComponent<LayoutElement>();
            drag.OnTargetReached.AddListener(gio.ItemReachEnd);
            drag.OnStartReached.AddListener(gio.ItemReachStart);
            return card;
        }
        CardData right = Card("Luna", phraseRight, 0f);
        CardData wrong = Card("Torre", phraseOther, 100f);
        // Only the correct card is listed, so one correct placement completes every target; Torre
        // stays a draggable card outside the list.
        gio.cards = new[] { right };

        // Kept inactive until its hand, curves and canvas are set.
        GameObject selectorGo = Kit.Go("Selector", root.transform);
        selectorGo.SetActive(false);
        gio.selector = selectorGo.AddComponent<CardSelector>();
        gio.selector.hand = hand;
        gio.selector.flip = Kit.Fb("Flip", selectorGo.transform);
        gio.selector.handCurve = AnimationCurve.Linear(0f, 0f, 1f, 0f);
        gio.selector.selectedDistanceCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
        Kit.Set(gio.selector, "canvas", gio.foglio);
        selectorGo.SetActive(true);
        gio.fragment = Fragment("MinigameGio", root, gio.PlayMinigame);
        root.SetActive(true); // the scene loads: Awake shuffles the hand and hides the minigame
        // Activation left the root inactive, showing that Awake hid the minigame until OnMinigame
        // shows it.
        Assert.False(root.activeSelf);

        Signal("MinigameGio");      // first call: shows the sheet and holds
        WaitHolds(1);
        Signal("MinigameGio");      // the dialogue asks for a card
        Engine.RunFor(0.5f);
        // After the signal that asks for a card, the tutorial panel is showing within 0.5 s.
        Assert.True(gio.tutorialPanel.activeSelf);

        // Torre dropped on the correct phrase: a wrong placement that holds and writes 1 to the
        // attempts variable.
        gio.ItemStartDrag(Hit(wrong.gameObject));
        DragTo(wrong.drag, phraseRight.position);
        WaitHolds(2);
        Assert.Equal(1, Kit.Var<int>("Minigame.gio_TentativiPosizionamentoTarocco"));

        Signal("MinigameGio");      // the wrong card flies back
        Engine.RunFor(1f);
        // One second after the next signal the wrong card is back under its drag's starting
        // transform.
        Assert.Same(wrong.drag.starting, wrong.transform.parent);

        // Luna on its own target holds a third time, and the variable now reads 0, not 2.
        gio.ItemStartDrag(Hit(right.gameObject));
        DragTo(right.drag, phraseRight.position);
        WaitHolds(3);
        Assert.Equal(0, Kit.Var<int>("Minigame.gio_TentativiPosizionamentoTarocco"));

        Signal("MinigameGio");      // resolves the correct card: every target done
        Assert.True(Engine.RunUntil(() => ends == 1, 5f));
        // After ending, the placed card is reparented under outHolder.
        Assert.Same(gio.outHolder, right.transform.parent);
        Assert.False(Kit.Busy);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BagnoNailFileFailsOnTimeoutThenSucceedsAndSetsItsVariable()
    {
        GameObject root = MinigameRoot("MinigameBagno");
        var bagno = root.AddComponent<MinigameBagnoController>();
        bagno.VarName = "Minigame.dea_limettaPassata";
        bagno.locker = Kit.Go("Locker", root.transform);
        bagno.holder = Kit.Rect("Holder", root.transform, Vector3.zero);
        bagno.limettaHolder = Kit.Rect("LimettaHolder", root.transform, Vector3.zero);
        bagno.tutorialPanel = Kit.Go("Tutorial", root.transform);
        bagno.timeSlider = Kit.Go("Slider", root.transform).AddComponent<Slider>();
        foreach (string f in new[] { "braccio", "limettaFade", "LimettaMove", "timeFade" })
        {
            Kit.Set(bagno, f, Kit.Fb(f, root.transform));
        }
        // Four left and four right rects, at x -300 and 300, stacked at y 0, 100, 200 and 300.
        bagno.left = new RectTransform[4];
        bagno.right = new RectTransform[4];
        var items = new DragFollowCurve[4];
        for (int i = 0; i < 4; i++)
        {
            bagno.left[i] = Kit.Rect("Sinistra" + i, root.transform, new Vector3(-300, i * 100, 0));
            bagno.right[i] = Kit.Rect("Destra" + i, root.transform, new Vector3(300, i * 100, 0));
            // Each item gets its own start rect at (0, -300) as parent and as its starting
            // transform.
            RectTransform start = Kit.Rect("Partenza" + i, root.transform, new Vector3(0, -300, 0));
            items[i] = Draggable("Unghia" + i, start, start.position);
            items[i].starting = start;
            items[i].OnTargetReached.AddListener(bagno.ItemReachEnd);
            items[i].OnStartReached.AddListener(bagno.ItemReachStart);
        }
        // One second of play, so the first attempt runs out well within WaitHolds' 10 s.
        bagno.time = 1f;
        bagno.fragment = Fragment("MinigameBagno", root, bagno.PlayMinigame);
        root.SetActive(true);

        Signal("MinigameBagno");
        // The locker is hidden while the minigame runs and shown again once the time runs out,
        // with the variable still false.
        Assert.False(bagno.locker.activeSelf);
        WaitHolds(1);               // the time ran out
        Assert.True(bagno.locker.activeSelf);
        Assert.False(Kit.Var<bool>(bagno.VarName));

        // A long limit for the retry, so only the test's own timer change below can end it.
        bagno.time = 30f;
        Signal("MinigameBagno");    // retry
        bagno.CheckEnd();           // the file can't reach the nail before the four are placed
        Assert.False(Kit.Var<bool>(bagno.VarName));
        // Each item is dropped 10 units right of left[i] and still ends parented under left[i];
        // the lambda reads i before the loop advances, since RunUntil returns first.
        for (int i = 0; i < 4; i++)
        {
            bagno.ItemStartDrag(Hit(items[i].gameObject));
            DragTo(items[i], bagno.left[i].position + new Vector3(10, 0, 0));
            Assert.True(Engine.RunUntil(() => !items[i].moving, 5f));
            Assert.Same(bagno.left[i], items[i].transform.parent);
        }
        Kit.Set(bagno, "timer", 0.2f);  // the time runs out during the success sequence
        bagno.CheckEnd();           // the file reaches the nail
        Assert.True(Kit.Var<bool>(bagno.VarName));
        Assert.True(Engine.RunUntil(() => ends == 1, 5f));
        // Holds stays at 1: time running out during the success sequence causes no second hold.
        Assert.Equal(1, holds);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BeaTattoosFollowTheVariableAndEndAfterTheLast()
    {
        GameObject root = MinigameRoot("MinigameBeatriceTatuaggi");
        var bea = root.AddComponent<MinigameBeaTatuaggiController>();
        bea.VarName = "Minigame.bea_raccoglilacrima";
        bea.tutorialPanel = Kit.Go("Tutorial", root.transform);
        foreach (string f in new[] { "braccio", "ost", "original" })
        {
            Kit.Set(bea, f, Kit.Fb(f, root.transform));
        }
        // Adds a Touchable that calls onClick, starting enabled or disabled as given.
        Touchable Touch(GameObject go, UnityAction onClick, bool enabled)
        {
            Touchable t = go.AddComponent<Touchable>();
            t.onClick.AddListener(onClick);
            t.enabled = enabled;
            return t;
        }
        GameObject glass = Kit.Rect("Bicchiere", root.transform, Vector3.zero).gameObject;
        Bicchiere bicchiere = glass.AddComponent<Bicchiere>();
        bicchiere.fill = Kit.Fb("Fill", glass.transform);
        bicchiere.toLacrima = Kit.Fb("ToLacrima", glass.transform);
        bicchiere.toTavolo = Kit.Fb("ToTavolo", glass.transform);
        bicchiere.drop = Kit.Fb("Drop", glass.transform);
        // The glass starts disabled; the tear is clickable from the start and every tattoo starts
        // disabled.
        bicchiere.interaction = Touch(glass, bea.ClickBicchiere, false);
        Kit.Set(bea, "bicchiere", bicchiere);
        GameObject tear = Kit.Rect("Lacrima", root.transform, Vector3.zero).gameObject;
        bea.lacrima = tear.AddComponent<Lacrima>();
        bea.lacrima.dropAnimation = Kit.Fb("DropAnimation", tear.transform);
        bea.lacrima.indicator = Kit.Fb("Indicator", tear.transform);
        Touch(tear, bea.RaccoltaLacrima, true);
        bea.tatuaggi = new Tatuaggio[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject tattoo = Kit.Rect("Tatuaggio" + i, root.transform, Vector3.zero).gameObject;
            Tatuaggio t = tattoo.AddComponent<Tatuaggio>();
            t.indicator = Kit.Fb("Indicator", tattoo.transform);
            t.fadeAnimation = Kit.Fb("Fade", tattoo.transform);
            t.toTattoo = Kit.Fb("ToTattoo", tattoo.transform);
            t.touchable = Touch(tattoo, bea.ClickTatuaggio, false);
            bea.tatuaggi[i] = t;
        }
        bea.fragment = Fragment("MinigameBeaTatuaggi", root, bea.PlayMinigame);
        root.SetActive(true);

        Signal("MinigameBeaTatuaggi");  // set-up
        WaitHolds(1);

        // The variable is true before the signal, so this round succeeds and makes the glass
        // clickable within 3 s.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(bea.VarName, true);
        Signal("MinigameBeaTatuaggi");  // first tattoo: the tear drops
        Assert.True(Engine.RunUntil(() => bicchiere.interaction.enabled, 3f));
        // Clicking a disabled tattoo fails; clicking the glass and then the tear enables the first
        // tattoo.
        Assert.False(Engine.Click("Tatuaggio0"));   // not clickable before the tear is in the glass
        Assert.True(Engine.Click("Bicchiere"));
        Assert.True(Engine.Click("Lacrima"));
        Assert.True(bea.tatuaggi[0].touchable.enabled);
        Assert.True(Engine.Click("Tatuaggio0"));
        WaitHolds(2);
        // After the hold the used tattoo is disabled again.
        Assert.False(bea.tatuaggi[0].touchable.enabled);

        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(bea.VarName, false);
        Signal("MinigameBeaTatuaggi");  // second tattoo fails: hand back without the tear
        WaitHolds(3);
        // With the variable false the round holds without enabling the glass.
        Assert.False(bicchiere.interaction.enabled);

        Signal("MinigameBeaTatuaggi");  // past the last tattoo
        // Two tattoos were set, so the third signal ends the minigame.
        Assert.True(Engine.RunUntil(() => ends == 1, 3f));
        Assert.False(Kit.Busy);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BeaChatOpensThePhoneAfterTheIntroAndExitsAfterEnoughChats()
    {
        GameObject root = MinigameRoot("MinigameBeaChat");
        // Makes a director under the root whose asset carries the director's name and a 0.5
        // duration.
        PlayableDirector Timeline(string name)
        {
            PlayableDirector d = Kit.Go(name, root.transform).AddComponent<PlayableDirector>();
            d.playableAsset = ScriptableObject.CreateInstance<PlayableAsset>();
            d.playableAsset.name = name;
            d.playableAsset.duration = 0.5;
            return d;
        }
        // Inactive while its canvas groups, feedbacks and tutorial are linked.
        GameObject phone = Kit.Go("TelefonoMinigame", root.transform);
        phone.SetActive(false);
        TelefonoMinigame telefono = phone.AddComponent<TelefonoMinigame>();
        telefono.appCanvasGroup = Kit.Go("App", phone.transform).AddComponent<CanvasGroup>();
        telefono.openingApp = Kit.Fb("OpeningApp", phone.transform);
        telefono.openPhone = Kit.Fb("OpenPhone", phone.transform);
        telefono.openPhone.canvasGroupTarget = Kit.Go("Phone", phone.transform).AddComponent<CanvasGroup>();
        telefono.tutorialPanel = Kit.Go("Tutorial", phone.transform);
        phone.SetActive(true);
        var chat = root.AddComponent<MinigameBeaChatController>();
        chat.introAnimation = Timeline("Intro");
        chat.outAnimation = Timeline("Outro");
        chat.chatApp = telefono;
        chat.chatbuttonanimation = Kit.Fb("EsciChat", root.transform);
        chat.chatbuttonanimation.gameObject.SetActive(false);
        // Two opened conversations are enough to show the exit button.
        chat.chatCount = 2;
        chat.ost = Kit.Fb("Ost", root.transform);
        chat.original = Kit.Fb("Original", root.transform);
        // No minigame object: OnMinigame only calls the controller's StartMinigame.
        chat.fragment = Fragment("MinigameBeaChat", null, chat.StartMinigame);
        root.SetActive(true);
        // Activating the root leaves the app canvas group at alpha 0 until the minigame opens it.
        Assert.Equal(0f, telefono.appCanvasGroup.alpha);

        Signal("MinigameBeaChat");
        Assert.Equal(PlayState.Playing, chat.introAnimation.state);
        // The signal starts the intro at once; the phone's canvas group reaches alpha 1 within 3
        // s.
        Assert.True(Engine.RunUntil(() => telefono.openPhone.canvasGroupTarget.alpha == 1f, 3f));

        // The linker's OnChatOpened, as each conversation is opened.
        var first = Kit.Go("ChatBea").AddComponent<ChatConversationButton>();
        var second = Kit.Go("ChatMorgan").AddComponent<ChatConversationButton>();
        // Opening Bea twice still counts one conversation, so the button stays hidden; opening
        // Morgan makes two distinct ones and shows it.
        chat.ChatOpened(first);
        chat.ChatOpened(first);
        Assert.False(chat.chatbuttonanimation.gameObject.activeSelf);
        chat.ChatOpened(second);
        Assert.True(chat.chatbuttonanimation.gameObject.activeSelf);

        // Closing hides the button again and ends the minigame.
        chat.CloseMinigame();
        Assert.False(chat.chatbuttonanimation.gameObject.activeSelf);
        Assert.True(Engine.RunUntil(() => ends == 1, 3f));
        Assert.False(Kit.Busy);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void MorganCostumeThenMakeUpWipeThenEnd()
    {
        GameObject root = MinigameRoot("MinigameMorgan");
        var morgan = root.AddComponent<MinigameMorganController>();
        // Two rounds are played, the costume and the make-up; the fourth signal, after the set-up
        // and those two, ends the minigame.
        morgan.CountMinigame = 2;
        morgan.VarName = "Minigame.morgan_andreaCapisceMorgan";
        morgan.tutorialPanel = Kit.Rect("Tutorial", root.transform, Vector3.zero);
        foreach (string f in new[] { "braccio", "cotone", "ost", "original" })
        {
            Kit.Set(morgan, f, Kit.Fb(f, root.transform));
        }
        Kit.Set(morgan, "holder", Kit.Rect("Holder", root.transform, Vector3.zero));
        GameObject scarf = Kit.Rect("Sciarpa", root.transform, new Vector3(100, 100, 0)).gameObject;
        Costume costume = scarf.AddComponent<Costume>();
        costume.image = scarf.AddComponent<Image>();
        // The costume starts unhittable; the costume round turns on its raycastTarget.
        costume.image.raycastTarget = false;
        costume.indicator = Kit.Fb("Indicator", scarf.transform);
        costume.fall = Kit.Fb("Fall", scarf.transform);
        morgan.costume = new[] { costume };
        GameObject makeUp = Kit.Rect("Trucco", root.transform, Vector3.zero).gameObject;
        Trucco trucco = makeUp.AddComponent<Trucco>();
        trucco.t1 = Kit.Rect("Occhio", makeUp.transform, new Vector3(10, 10, 0)).gameObject.AddComponent<Image>();
        trucco.t2 = Kit.Rect("Bocca", makeUp.transform, new Vector3(10, -10, 0)).gameObject.AddComponent<Image>();
        trucco.inicator = Kit.Fb("Indicator", makeUp.transform);
        morgan.trucco = new[] { trucco };
        morgan.pezziCotone = new[] { Kit.Rect("Cotone0", root.transform, Vector3.zero).gameObject.AddComponent<Image>() };
        GameObject bag = Kit.Rect("SacchettoCotone", root.transform, Vector3.zero).gameObject;
        morgan.sacchettoCotone = bag.AddComponent<Touchable>();
        morgan.sacchettoCotone.onClick.AddListener(morgan.ClickCotone);
        morgan.sacchettoCotone.enabled = false;
        morgan.fragment = Fragment("MinigameMorgan", root, morgan.PlayMinigame);
        root.SetActive(true);
        // Set before any signal and never changed in this test.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(morgan.VarName, true);

        Signal("MinigameMorgan");   // set-up
        WaitHolds(1);

        Signal("MinigameMorgan");   // the costume
        Assert.True(costume.image.raycastTarget);
        // Dragging and dropping the costume holds, and the costume object ends inactive.
        morgan.DragCostume(Hit(scarf));
        morgan.DropCostume(Hit(scarf));
        WaitHolds(2);
        Assert.False(scarf.activeSelf);

        Signal("MinigameMorgan");   // the make-up: take cotton, wipe both marks
        Assert.True(Engine.Click("SacchettoCotone"));
        // Clicking the bag hides the cotton piece.
        Assert.False(morgan.pezziCotone[0].gameObject.activeSelf);
        // The two deltas point the same way, (3, 4) of length 5 and then (12, 16) of length 20;
        // only the longer one clears the mark.
        foreach (Image mark in new[] { trucco.t1, trucco.t2 })
        {
            var wipe = Hit(mark.gameObject);
            wipe.position = new Vector2(200, 200);
            wipe.delta = new Vector2(3, 4);
            morgan.DragTrucco(wipe);
            Assert.Equal(1f, mark.color.a);     // a short stroke far from the corner still shows it
            wipe.delta = new Vector2(12, 16);
            morgan.DragTrucco(wipe);
            Assert.Equal(0f, mark.color.a);
        }
        // The make-up round holds once both marks are at alpha 0.
        WaitHolds(3);

        Signal("MinigameMorgan");   // count reaches CountMinigame
        Assert.True(Engine.RunUntil(() => ends == 1, 3f));
        Assert.False(Kit.Busy);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>The timeline the minigame sits in, resumed by CutsceneStartedMessage with its asset name.</summary>
    private static PlayableDirector PausedTimeline(string name)
    {
        // Inactive until its CutsceneFragment has the director.
        GameObject go = Kit.Go("Cutscene" + name);
        go.SetActive(false);
        PlayableDirector director = go.AddComponent<PlayableDirector>();
        director.playableAsset = ScriptableObject.CreateInstance<PlayableAsset>();
        director.playableAsset.name = name;
        go.AddComponent<CutsceneFragment>().director = director;
        go.SetActive(true);
        return director;
    }

    [Fact]
    public void BendeResultFollowsTruthAgainstChoiceAndResumesTheTimeline()
    {
        GameObject root = MinigameRoot("MinigameBende");
        var bende = root.AddComponent<MinigameBendeController>();
        bende.VariabileVeroPaolo = "Minigame.paolo_FraseVera";
        bende.variabileSceltaAndrea = "Minigame.paolo_AndreaRispostaCredo";
        bende.tutorialPanel = Kit.Go("Tutorial", root.transform);
        // The source sits at (0, -300); each wound's basket bandage is a child of the source.
        bende.source = Kit.Rect("Cesto", root.transform, new Vector3(0, -300, 0));
        Kit.Set(bende, "braccio", Kit.Fb("Braccio", root.transform));
        bende.targets = new TargetBenda[2];
        for (int i = 0; i < 2; i++)
        {
            // Wounds at (0, 200) and (200, 200); round n uses wound n.
            GameObject wound = Kit.Rect("Ferita" + i, root.transform, new Vector3(200 * i, 200, 0)).gameObject;
            TargetBenda t = wound.AddComponent<TargetBenda>();
            t.bendaFerita = Kit.Go("BendaFerita", wound.transform);
            t.bendaCesto = Kit.Go("BendaCesto", bende.source);
            t.indicatore = Kit.Fb("Indicatore", wound.transform);
            t.bendaggio = Kit.Fb("Bendaggio", wound.transform);
            t.caduta = Kit.Fb("Caduta", wound.transform);
            bende.targets[i] = t;
        }
        // SourceClick makes copies of this DragFollowCurve, with the same motion as the other
        // draggables, and hands one back in the event's pointerDrag.
        GameObject prefab = Engine.MakePrefab(new GameObject("Benda", typeof(RectTransform)));
        DragFollowCurve bandage = prefab.AddComponent<DragFollowCurve>();
        SetDragMotion(bandage);
        bende.bandage = bandage;
        bende.director = PausedTimeline("TimelinePaolo");
        Fragment("MinigameBende", root, bende.PlayMinigame);
        root.SetActive(true);
        // Records the name of every CutsceneStartedMessage, the test's own signals included, so
        // each round adds two entries: MinigameBende and the resume.
        var resumed = new System.Collections.Generic.List<string>();
        Kit.Listen(Kit.Go("Ascolto"), "CutsceneStartedMessage", m => resumed.Add(((CutsceneStartedMessage)m).name));

        for (int round = 0; round < 2; round++)
        {
            // The truth is always true and the choice is false in round 0 and true in round 1, so
            // esito is false and then true; both results resume the timeline.
            bool truth = true, choice = round == 1;
            ArticyDatabase.DefaultGlobalVariables.SetVariableByString(bende.VariabileVeroPaolo, truth);
            ArticyDatabase.DefaultGlobalVariables.SetVariableByString(bende.variabileSceltaAndrea, choice);
            Signal("MinigameBende");
            Assert.Equal(truth == choice, bende.esito);
            // The cursor is hidden while the minigame plays and visible again after the timeline
            // resumes.
            Assert.False(Cursor.visible);

            var press = Hit(bende.source.gameObject);
            bende.SourceClick(press);
            DragFollowCurve copy = press.pointerDrag.GetComponent<DragFollowCurve>();
            // Taking from the source hides the basket bandage of that round's wound.
            Assert.False(bende.targets[round].bendaCesto.activeSelf);
            DragTo(copy, bende.targets[round].transform.position);
            // Round 0 expects 2 entries, with resumed[1] being TimelinePaolo; round 1 expects 4,
            // with resumed[3] being TimelinePaolo.
            Assert.True(Engine.RunUntil(() => resumed.Count == 2 * round + 2, 5f));
            Assert.Equal("TimelinePaolo", resumed[round * 2 + 1]);
            Assert.Equal(PlayState.Playing, bende.director.state);
            Assert.True(Cursor.visible);
            // Paused again so that in the next round the Playing check is met only by a new
            // resume.
            bende.director.Pause();
        }
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ScalpelloThreeHitsFreeTheMaskThenThePlasterResumesTheTimeline()
    {
        GameObject root = MinigameRoot("MinigameScalpello");
        var scalpello = root.AddComponent<MinigameScalpelloController>();
        scalpello.variabileDeaCrede = "Minigame.dea_CredeAdAndrea";
        scalpello.tutorialPanel = Kit.Go("Tutorial", root.transform);
        scalpello.source = Kit.Rect("Cesto", root.transform, new Vector3(0, -300, 0));
        // Each name is a controller field filled with its own feedback.
        foreach (string f in new[] { "braccio", "scalpello", "scalpelloTerra", "scalpelloColpo", "hitCorretto", "hitSbagliato", "musicEnder" })
        {
            Kit.Set(scalpello, f, Kit.Fb(f, root.transform));
        }
        // Once the mask piece is freed, it is reparented under this transform.
        Transform mask = Kit.Rect("Maschera", root.transform, new Vector3(0, 300, 0));
        Kit.Set(scalpello, "maskReference", mask);
        GameObject face = Kit.Rect("Ferita", root.transform, new Vector3(0, 200, 0)).gameObject;
        TargetCerotto target = face.AddComponent<TargetCerotto>();
        target.cerottoFerita = Kit.Go("CerottoFerita", face.transform);
        target.cerottoCesto = Kit.Go("CerottoCesto", scalpello.source);
        target.pezzoMaschera = Kit.Rect("PezzoMaschera", face.transform, new Vector3(0, 250, 0)).gameObject;
        Image piece = target.pezzoMaschera.AddComponent<Image>();
        piece.raycastTarget = false;
        target.indicatore = Kit.Fb("Indicatore", face.transform);
        target.colpoMaschera = Kit.Fb("ColpoMaschera", face.transform);
        target.cadutaMaschera = Kit.Fb("CadutaMaschera", face.transform);
        target.cerotto = Kit.Fb("Cerotto", face.transform);
        scalpello.targets = new[] { target };
        GameObject prefab = Engine.MakePrefab(new GameObject("CerottoDrag", typeof(RectTransform)));
        DragFollowCurve plaster = prefab.AddComponent<DragFollowCurve>();
        SetDragMotion(plaster);
        scalpello.cerotto = plaster;
        scalpello.director = PausedTimeline("TimelineDea");
        Fragment("MinigameScalpello", root, scalpello.PlayMinigame);
        root.SetActive(true);
        // True before the signal, so esito is true.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(scalpello.variabileDeaCrede, true);

        Signal("MinigameScalpello");
        Assert.True(scalpello.esito);
        Engine.RunFor(0.3f);        // the arm's feedback ends
        // Picking up the tool makes the mask piece hittable.
        scalpello.PickUpScalpello(Hit(root));
        Assert.True(piece.raycastTarget);
        // The piece stays hittable after hits 0 and 1 and stops being hittable after hit 2.
        for (int hit = 0; hit < 3; hit++)
        {
            scalpello.ClickMaschera();
            Engine.RunFor(0.3f);
            Assert.Equal(hit < 2, piece.raycastTarget); // the mask holds until the third hit
        }
        Assert.False(piece.raycastTarget);
        // With the mask freed the plaster becomes draggable, and the piece hangs under the mask
        // reference.
        Assert.True(scalpello.draggable);
        Assert.Same(mask, target.pezzoMaschera.transform.parent);

        // As in Bende, the source hands a dragged copy back through pointerDrag, and dropping it
        // on the face resumes TimelineDea within 5 s.
        var press = Hit(scalpello.source.gameObject);
        scalpello.SourceClick(press);
        DragTo(press.pointerDrag.GetComponent<DragFollowCurve>(), face.transform.position);
        Assert.True(Engine.RunUntil(() => scalpello.director.state == PlayState.Playing, 5f));
        Assert.True(Cursor.visible);
        Assert.Empty(Engine.Exceptions);
    }
}
