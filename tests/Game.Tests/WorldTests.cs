/*
 * Exercises the in-world behaviours of the game on MainScene, booted from an Articy data set
 * assembled in code. Data is built once and shared, while each test gets a fresh boot from
 * Kit.Boot in the constructor and Kit.Shutdown in Dispose. Most tests pass Location a callback
 * that creates the location's objects, each tied to an Articy entry by ArticyReference. They then
 * drive the game with Engine clicks, hovers, key presses and frames, setting global variables
 * through SetVar. Results are read back from the SceneHandler's flow position (Current), global
 * variables, cursor textures and UI components, and every test ends by asserting that no exception
 * was logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Articy.Unity;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The world's jobs: zones, UI zones, NPCs, the backpack, the HUD
/// items, the NPC bubble conversations and the playable character, on MainScene as the start builds
/// it (MainScene.World.cs) and a location "Loc_Test" whose objects each test makes as the location
/// scene would, reached through GameManager.ChangeScene.
/// Script handler ids are those the generated ArticyScriptFragments registers: condition 72 =
/// Minigame.dea_limettaPassata, 572 = !Inventario.cuffie, 408-415 = the Inventario bindings
/// (411 telefono, 412 libri, 413 cuffie, 415 limetta); instruction 1 = GameState.orologio =
/// "pomeriggio.png", 2 = limetta = false, scalpello = true, cerotti = true.
/// </summary>
public class WorldTests : IDisposable
{
    /// <summary>
    /// Image assets point at Resources paths the tests load back, such as Items/limetta for the
    /// first backpack slot. Chr_Andrea names Itm_Telefono and Itm_Cuffie as primary and secondary
    /// items, which the HUD test expects in those slots. Zone_Porta has no IfConditionFalse link
    /// and a Use cursor when false, so it is unclickable until condition 72 holds; Zone_Mappa has
    /// one and stays clickable. Dlg_Chiacchiere runs DF_C1 by NPC_Bea, then DF_C2 by NPC_Gio, with
    /// bubble sides from NDA_Bea (Left) and NDA_Gio (Right).
    /// </summary>
    private static readonly string Data = new ArticyData()
        .Raw("Articy.Unity.Asset", "Img_Limetta", "\"mAssetRef\":\"Items/limetta\"")
        .Raw("Articy.Unity.Asset", "Img_Libri", "\"mAssetRef\":\"Items/libri\"")
        .Raw("Articy.Unity.Asset", "Img_Telefono", "\"mAssetRef\":\"Items/telefono\"")
        .Raw("Articy.Unity.Asset", "Img_Cuffie", "\"mAssetRef\":\"Items/cuffie\"")
        .Raw("Articy.Unity.Asset", "Img_Andrea", "\"mAssetRef\":\"Characters/Andrea\"")
        .Item("Itm_Limetta", "Img_Limetta", "Inventory", false, 415, "Inventario.limetta")
        .Item("Itm_Libri", "Img_Libri", "Inventory", false, 412, "Inventario.libri")
        .Item("Itm_Telefono", "Img_Telefono", "PrimarySlot", true, 0, "")
        .Item("Itm_Cuffie", "Img_Cuffie", "SecondarySlot", false, 413, "Inventario.cuffie")
        .Raw("Articy.LanveNor.Actor", "Chr_Andrea", "\"mLocaKey_DisplayName\":\"Andrea\",\"mTemplate\":{\"mActorData\":{"
            + "\"mNeutralActorImage\":{\"ref\":\"Img_Andrea\"},\"mPrimaryItem\":{\"ref\":\"Itm_Telefono\"},\"mSecondaryItem\":{\"ref\":\"Itm_Cuffie\"}}}")
        .Raw("Articy.LanveNor.Actor", "Chr_Gio", "\"mLocaKey_DisplayName\":\"Gio\",\"mTemplate\":{\"mActorData\":{\"mNeutralActorImage\":{\"ref\":\"Img_Andrea\"}}}")
        .Raw("Articy.LanveNor.NPC", "NPC_Gio", "\"mLocaKey_DisplayName\":\"Gio\"")
        .Raw("Articy.LanveNor.NPC", "NPC_Bea", "\"mLocaKey_DisplayName\":\"Bea\"")

        .Line("DF_Zona", null, "Una porta chiusa.")
        .Line("DF_False", null, null)
        .Line("DF_Valid", null, null)
        .Line("DF_Invalid", null, null)
        .Line("DF_Doc", null, null)
        .Line("DF_AppOpen", null, null)
        .Line("DF_AppClose", null, null)
        .Line("DF_Gio", "NPC_Gio", "Ciao Andrea!")
        .Line("DF_Bea", "NPC_Bea", null)
        .Dialogue("Dlg_True", "DF_True")
        .Line("DF_True", null, null, "^Dlg_True")
        .Dialogue("Dlg_Lavagna", "DF_Lavagna")
        .Line("DF_Lavagna", null, "Compiti per domani", "^Dlg_Lavagna")
        .Dialogue("Dlg_Chiacchiere", "DF_C1")
        .Line("DF_C1", "NPC_Bea", "Hai visto Gio?", "DF_C2")
        .Line("DF_C2", "NPC_Gio", "No.", "^Dlg_Chiacchiere")

        .Zone("Zone_Porta", "\"mClickCondition\":{\"handlerId\":72},\"mOnClickInstruction\":{\"handlerId\":1},"
            + "\"mIfConditionTrue\":{\"ref\":\"DF_Zona\"},\"mItemToInteractWith\":{\"ref\":\"Itm_Limetta\"},"
            + "\"mInstructionIfItemValid\":{\"handlerId\":2},\"mCursorIfConditionTrue\":\"Auto\",\"mCursorIfConditionFalse\":\"Use\"")
        .Zone("Zone_Mappa", "\"mClickCondition\":{\"handlerId\":72},\"mOnClickInstruction\":{\"handlerId\":1},"
            + "\"mIfConditionTrue\":{\"ref\":\"Dlg_True\"},\"mIfConditionFalse\":{\"ref\":\"DF_False\"},"
            + "\"mItemToInteractWith\":{\"ref\":\"Itm_Limetta\"},\"mInstructionIfItemValid\":{\"handlerId\":2},"
            + "\"mLinkIfItemValid\":{\"ref\":\"DF_Valid\"},\"mLinkIfItemInvalid\":{\"ref\":\"DF_Invalid\"},"
            + "\"mCursorIfConditionTrue\":\"Auto\",\"mCursorIfConditionFalse\":\"Auto\"")
        .Zone("Zone_Limetta", "\"mIfConditionTrue\":{\"ref\":\"Itm_Limetta\"}")

        .Raw("Articy.LanveNor.NPCClickableDialogTemplate", "NPCT_Gio", "\"mTemplate\":{"
            + "\"mDisplayCondition\":{\"mShowMeIf\":{\"handlerId\":572,\"rawScript\":\"!Inventario.cuffie\"}},"
            + "\"mDialogZoneProperties\":{\"mDialogToPlay\":{\"ref\":\"DF_Gio\"}}}")
        .Raw("Articy.LanveNor.NPCClickableDialogTemplate", "NPCT_Bea", "\"mTemplate\":{"
            + "\"mDisplayCondition\":{\"mShowMeIf\":{\"handlerId\":72,\"rawScript\":\"Minigame.dea_limettaPassata\"}},"
            + "\"mDialogZoneProperties\":{\"mDialogToPlay\":{\"ref\":\"DF_Bea\"}}}")
        .Raw("Articy.LanveNor.DialogZone", "DZ_Corridoio", "\"mTemplate\":{\"mDialogZoneProperties\":{\"mDialogToPlay\":{\"ref\":\"Dlg_Chiacchiere\"}}}")
        .Raw("Articy.LanveNor.NPCDialogActor", "NDA_Bea", "\"mTemplate\":{\"mNPCDialogActorProperties\":{\"mSpeakerEntity\":{\"ref\":\"NPC_Bea\"},\"mChatBubbleDirection\":\"Left\"}}")
        .Raw("Articy.LanveNor.NPCDialogActor", "NDA_Gio", "\"mTemplate\":{\"mNPCDialogActorProperties\":{\"mSpeakerEntity\":{\"ref\":\"NPC_Gio\"},\"mChatBubbleDirection\":\"Right\"}}")
        .Json();

    public WorldTests()
    {
        // xUnit makes a new instance for each test, so this boot and the Shutdown in Dispose
        // bracket every test.
        Kit.Boot(Data);
    }

    public void Dispose()
    {
        Kit.Shutdown();
    }

    // ------------------------------------------------------------------ helpers

    private static ArticyObject A(string technicalName) => ArticyDatabase.GetObject(technicalName);

    /// <summary>
    /// Writes through the default global variables; the backpack test reads its slots straight
    /// after a write, with no frame run between.
    /// </summary>
    private static void SetVar(string name, object value) => ArticyDatabase.DefaultGlobalVariables.SetVariableByString(name, value);

    /// <summary>The object the SceneHandler's flow is paused on.</summary>
    private static string Current() => MainScene.SceneHandler.flowPlayer.CurrentObject.GetObject()?.TechnicalName;

    /// <summary>
    /// The Vector2 conversion drops z, so distance checks compare only x and y.
    /// </summary>
    private static Vector2 PlayerAt => MainScene.Player.transform.position;

    /// <summary>Loads "Loc_Test" built by <paramref name="build"/> through GameManager.ChangeScene, as the game changes location.</summary>
    private static void Location(Action build)
    {
        // The build callback runs as the scene loads, so locals a test assigns inside it are set
        // only after this method returns.
        SceneManager.RegisterScene("Loc_Test", build);
        GameManager.Instance.ChangeScene("Loc_StartScreen", "Loc_Test");
        // Allows at most ten seconds for the change, then runs 0.2 seconds more before the test
        // acts.
        Assert.True(Engine.RunUntil(() => !GameManager.Instance.IsChangingScene(), 10f), "location not loaded");
        Engine.RunFor(0.2f);
    }

    private static GameObject Thing(string name, Vector3 position, string articyObject)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        // Ties the object to its Articy entry, such as Zone_Porta or NPCT_Gio, by technical name.
        go.AddComponent<ArticyReference>().SetObject(A(articyObject));
        return go;
    }

    private static ClickableZone MakeZone(string name, Vector3 position, string zone, Vector3 standAt, bool walk = true)
    {
        GameObject go = Thing(name, position, zone);
        // The collider is what Engine.Click hits on a zone.
        go.AddComponent<PolygonCollider2D>();
        ClickableZone component = go.AddComponent<ClickableZone>();
        component.interactionPosition = standAt;
        // interactionPosition is where the player walks before the zone acts; walk false is used
        // for the Limetta pickup zone.
        component.enablePosition = walk;
        return component;
    }

    private static Button UiButton(string name, Transform parent)
    {
        // Created with a RectTransform so it is a UI object; SetParent with false keeps its local
        // layout under the canvas.
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        return go.AddComponent<Button>();
    }

    private static void Hover(GameObject go)
    {
        var data = new PointerEventData(EventSystem.current);
        // Calls every pointer-enter handler on the object directly instead of raycasting, so
        // hovering works the same on sprite zones and UI; tests then read Engine.CursorTexture.
        foreach (IPointerEnterHandler h in go.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(data);
    }

    /// <summary>
    /// Includes inactive children so slots are found while the backpack is closed; the index
    /// follows the grid's child order.
    /// </summary>
    private static BackpackInventorySlot Slot(int index) => MainScene.Backpack.itemGridPanel.GetComponentsInChildren<BackpackInventorySlot>(true)[index];

    /// <summary>
    /// Joins the logged exceptions into the failure message so a failing test lists them.
    /// </summary>
    private static void NoExceptions() => Assert.True(Engine.Exceptions.Count == 0, string.Join("\n", Engine.Exceptions));

    // ------------------------------------------------------------------ jobs

    [Fact]
    public void ClickOnAZoneWalksThePlayerThereRunsItsInstructionAndContinuesTheFlowAndHeldItemsAreResolved()
    {
        Location(() =>
        {
            MakeZone("Porta", new Vector3(3, 1, 0), "Zone_Porta", new Vector3(3, 0, 0));
            MakeZone("Armadio", new Vector3(-3, 1, 0), "Zone_Mappa", new Vector3(-3, 0, 0));
        });
        GameObject porta = GameObject.Find("Porta");
        var sound = new PlayCounter();
        // Counts plays of the interaction sound; one zone use must play it exactly once.
        MainScene.InteractionSound.FeedbacksList.Add(sound);

        // ClickCondition false and no IfConditionFalse: the collider is off, the click goes nowhere.
        Assert.False(Engine.Click("Porta"));
        Hover(porta);
        // Zone_Porta's cursor for a false condition is Use.
        Assert.Same(MainScene.CursorResources.use, Engine.CursorTexture);
        // With an IfConditionFalse link the collider stays on and the click plays that line.
        Assert.True(Engine.Click("Armadio"));
        Assert.Equal("DF_False", Current());

        // With condition 72 true the door becomes clickable; a frame runs before the hover so the
        // zones see the new value.
        SetVar("Minigame.dea_limettaPassata", true);
        Engine.Frame();
        Hover(porta);
        // With an Auto cursor, a zone whose true link is a flow fragment shows inspect, while the
        // UI test's dialogue link shows speak.
        Assert.Same(MainScene.CursorResources.inspect, Engine.CursorTexture);
        Assert.True(Engine.Click("Porta"));
        Engine.Frame();
        // One frame after the click the instruction has not yet run. For a ClickableZone it waits
        // until the player has walked to within 0.41 units of (3,0), and the flow then stops on
        // DF_Zona.
        Assert.Equal("mattina", Kit.Var<string>("GameState.orologio"));
        Assert.True(Engine.RunUntil(() => Kit.Var<string>("GameState.orologio") == "pomeriggio.png", 5f));
        Assert.True(Vector2.Distance(PlayerAt, new Vector2(3, 0)) <= 0.41f, "player at " + PlayerAt);
        Assert.Equal("DF_Zona", Current());
        Assert.Equal(1, sound.plays);

        // Held items: the wrong one is released and plays LinkIfItemInvalid, the right one runs
        // InstructionIfItemValid and plays LinkIfItemValid.
        SetVar("Inventario.limetta", true);
        SetVar("Inventario.libri", true);
        // Zaino opens the backpack, and clicking an item slot makes that item the one in use.
        Assert.True(Engine.Click("Zaino"));
        Assert.True(Engine.Click("ItemUI_Itm_Libri"));
        Assert.Same(A("Itm_Libri"), MainScene.Backpack.CurrentlyUsedItem);
        Assert.True(Engine.Click("Armadio"));
        Assert.False(MainScene.Backpack.IsUsingItem);
        // The wrong item runs no instruction, so limetta stays true.
        Assert.True(Kit.Var<bool>("Inventario.limetta"));
        Assert.Equal("DF_Invalid", Current());

        Assert.True(Engine.Click("ItemUI_Itm_Limetta"));
        Assert.True(Engine.Click("Armadio"));
        Assert.False(MainScene.Backpack.IsUsingItem);
        // Instruction 2 takes limetta away and gives scalpello.
        Assert.False(Kit.Var<bool>("Inventario.limetta"));
        Assert.True(Kit.Var<bool>("Inventario.scalpello"));
        Assert.Equal("DF_Valid", Current());
        Engine.Frame();
        NoExceptions();
    }

    [Fact]
    public void ClickOnAUiZoneActsAtOnceOnEveryLinkAndUiDialogueHooksContinueTheFlow()
    {
        ClickableZoneUI zone = null;
        PhoneAppHandleDialogFlow app = null;
        TextMeshProUGUI lavagna = null;
        // zone, app and lavagna are assigned inside the build callback, so they stay null until
        // Location returns.
        Location(() =>
        {
            var canvas = new GameObject("LocCanvas", typeof(RectTransform));
            canvas.AddComponent<Canvas>();
            var go = new GameObject("Mappa", typeof(RectTransform));
            go.transform.SetParent(canvas.transform, false);
            go.AddComponent<Image>();
            go.AddComponent<ArticyReference>().SetObject(A("Zone_Mappa"));
            var trigger = go.AddComponent<EventTrigger>();
            zone = go.AddComponent<ClickableZoneUI>();
            // Each entry forwards a pointer event to the zone. EventTrigger is itself a
            // pointer-enter handler, which is how Hover reaches zone.OnPointerEnter.
            void Entry(EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> call)
            {
                var entry = new EventTrigger.Entry { eventID = type };
                entry.callback.AddListener(call);
                trigger.triggers.Add(entry);
            }
            Entry(EventTriggerType.PointerClick, zone.OnPointerClick);
            Entry(EventTriggerType.PointerEnter, zone.OnPointerEnter);
            Entry(EventTriggerType.PointerExit, zone.OnPointerExit);

            var doc = UiButton("Documento", canvas.transform);
            var piece = doc.gameObject.AddComponent<HandlePieceOfDialogFlow>();
            // ContinueFlow moves the scene's flow to DF_Doc when the button is clicked.
            piece.dialog = Kit.Ref("DF_Doc");
            doc.onClick.AddListener(piece.ContinueFlow);

            app = new GameObject("AppDialogFlow").AddComponent<PhoneAppHandleDialogFlow>();
            app.openAppDialog = Kit.Ref("DF_AppOpen");
            app.closeAppDialog = Kit.Ref("DF_AppClose");

            var board = UiButton("Lavagna", canvas.transform);
            // The board plays Dlg_Lavagna on its own flow player, and TextFromDialogue copies the
            // line's text into LavagnaText.
            board.gameObject.AddComponent<ArticyFlowPlayer>();
            board.gameObject.AddComponent<ArticyReference>().SetObject(A("Dlg_Lavagna"));
            lavagna = MainScene.Text("LavagnaText", board.transform, "");
            var fromDialogue = board.gameObject.AddComponent<TextFromDialogue>();
            fromDialogue.text = lavagna;
            board.onClick.AddListener(fromDialogue.StartDialog);
        });
        GameObject mappa = GameObject.Find("Mappa");

        // False condition with an IfConditionFalse link: the trigger stays on, the link is followed.
        Hover(mappa);
        Assert.Same(MainScene.CursorResources.inspect, Engine.CursorTexture);
        Assert.True(Engine.Click("Mappa"));
        Assert.Equal("DF_False", Current());
        // The OnClickInstruction did not run, since the condition was false.
        Assert.Equal("mattina", Kit.Var<string>("GameState.orologio"));

        // True condition: OnClickInstruction at once, then IfConditionTrue (a dialogue: Speak cursor).
        SetVar("Minigame.dea_limettaPassata", true);
        Engine.Frame();
        Hover(mappa);
        Assert.Same(MainScene.CursorResources.speak, Engine.CursorTexture);
        Assert.True(Engine.Click("Mappa"));
        // Unlike ClickableZone, the UI zone runs the instruction on the click itself, with no
        // walk, and the flow stops on DF_True inside Dlg_True.
        Assert.Equal("pomeriggio.png", Kit.Var<string>("GameState.orologio"));
        Assert.Equal("DF_True", Current());

        // Items: the wrong one is released and LinkIfItemInvalid followed; the right one runs its instruction and LinkIfItemValid.
        SetVar("Inventario.limetta", true);
        SetVar("Inventario.libri", true);
        Assert.True(Engine.Click("Zaino"));
        Assert.True(Engine.Click("ItemUI_Itm_Libri"));
        Hover(mappa);
        // While an item is held, hovering the zone shows the point cursor.
        Assert.Same(MainScene.CursorResources.point, Engine.CursorTexture);
        Assert.True(Engine.Click("Mappa"));
        Assert.False(MainScene.Backpack.IsUsingItem);
        Assert.Equal("DF_Invalid", Current());
        Assert.True(Engine.Click("ItemUI_Itm_Limetta"));
        Assert.True(Engine.Click("Mappa"));
        Assert.False(MainScene.Backpack.IsUsingItem);
        Assert.False(Kit.Var<bool>("Inventario.limetta"));
        Assert.Equal("DF_Valid", Current());

        Assert.True(Engine.Click("Documento"));
        Assert.Equal("DF_Doc", Current());
        // Opening and closing the app each move the flow to their own fragment.
        app.OpenAppContinueFlow();
        Assert.Equal("DF_AppOpen", Current());
        app.CloseAppContinueFlow();
        Assert.Equal("DF_AppClose", Current());

        Assert.True(Engine.Click("Lavagna"));
        Assert.Equal("Compiti per domani", lavagna.text);
        Engine.Frame();
        NoExceptions();
    }

    [Fact]
    public void ClickOnAnNpcWhoseConditionsHoldWalksThereAndStartsItsDialogue()
    {
        Location(() =>
        {
            foreach (var (name, x) in new[] { ("Gio", 5f), ("Bea", -5f) })
            {
                GameObject npc = Thing(name, new Vector3(x, 0, 0), "NPCT_" + name);
                npc.AddComponent<PolygonCollider2D>();
                SpriteRenderer sprite = npc.AddComponent<SpriteRenderer>();
                sprite.sprite = Resources.Load<Sprite>("NPC/" + name);
                NPCClickableDialog clickable = npc.AddComponent<NPCClickableDialog>();
                clickable.sprite = sprite;
                // Stands one unit nearer the middle: Gio at x 5 gets 4, and Bea at -5 gets -4.
                clickable.interactionPosition = new Vector3(x - Math.Sign(x), 0, 0);
            }
        });

        // Bea's ShowMeIf (dea_limettaPassata) is false: not clickable.
        Assert.False(Engine.Click("Bea"));
        // Gio's ShowMeIf (572) holds while Inventario.cuffie is not true, so Gio is clickable and
        // shows the speak cursor.
        Hover(GameObject.Find("Gio"));
        Assert.Same(MainScene.CursorResources.speak, Engine.CursorTexture);
        Assert.True(Engine.Click("Gio"));
        Engine.Frame();
        // No bubble yet one frame after the click. The dialogue starts only after the walk, so the
        // player then stands near (4,0) and the flow is on DF_Gio.
        Assert.Null(GameObject.Find("Gio").GetComponentInChildren<ChatBubble>());

        Assert.True(Engine.RunUntil(() => GameObject.Find("Gio").GetComponentInChildren<ChatBubble>() != null, 5f));
        Assert.True(Vector2.Distance(PlayerAt, new Vector2(4, 0)) <= 0.41f, "player at " + PlayerAt);
        Assert.Equal("DF_Gio", Current());
        TextMeshPro text = GameObject.Find("Gio").GetComponentInChildren<ChatBubble>().transform.Find("Text").GetComponent<TextMeshPro>();
        Assert.True(Engine.RunUntil(() => text.text == "Ciao Andrea!", 5f), "bubble text: " + text.text);
        NoExceptions();
    }

    [Fact]
    public void BackpackFollowsInventarioVariablesBadgesNewItemsAndHoldsTheItemInUse()
    {
        Location(() => MakeZone("Limetta", new Vector3(2, 2, 0), "Zone_Limetta", Vector3.zero, walk: false));
        BackpackInventory backpack = MainScene.Backpack;
        GameObject badge = backpack.newItemNotificationIcon.gameObject;
        // The badge starts hidden, with nothing new in the backpack.
        Assert.False(badge.activeSelf);

        SetVar("Inventario.limetta", true);
        SetVar("Inventario.libri", true);
        // Slots fill in the order the variables turn true.
        Assert.Same(A("Itm_Limetta"), Slot(0).RepresentedItem);
        Assert.Same(A("Itm_Libri"), Slot(1).RepresentedItem);
        Assert.Same(Resources.Load<Sprite>("Items/limetta"), Slot(0).icon.sprite);
        Assert.True(Slot(0).isNewIcon.enabled);
        Assert.True(badge.activeSelf);

        SetVar("Inventario.limetta", false);
        // Clearing a variable empties that slot in place, and libri stays in slot 1 rather than
        // moving up.
        Assert.False(Slot(0).IsAssigned);
        Assert.Equal("ItemUI_Empty", Slot(0).gameObject.name);
        Assert.Same(backpack.emptySlotImage, Slot(0).icon.sprite);
        Assert.Same(A("Itm_Libri"), Slot(1).RepresentedItem);

        // Hovering the item marks it seen: its badge and the backpack's go.
        Assert.True(Engine.Click("Zaino"));
        Hover(Slot(1).gameObject);
        Assert.False(Slot(1).isNewIcon.enabled);
        Assert.False(badge.activeSelf);

        // Picking up through the flow (a zone whose link is the item) sets its variable.
        Assert.True(Engine.Click("Limetta"));
        Assert.True(Kit.Var<bool>("Inventario.limetta"));
        Assert.Same(A("Itm_Limetta"), Slot(0).RepresentedItem);
        Assert.True(badge.activeSelf);

        Assert.True(Engine.Click("ItemUI_Itm_Limetta"));
        Assert.True(backpack.IsUsingItem);
        Assert.True(backpack.mouseDragImage.gameObject.activeSelf);
        Assert.Same(Slot(0).icon.sprite, backpack.mouseDragImage.sprite);
        // A held item shows its icon on the drag image and the take cursor; StopUsingItem hides
        // both and sets the cursor to null.
        Assert.Same(MainScene.CursorResources.take, Engine.CursorTexture);
        backpack.StopUsingItem();
        Assert.False(backpack.IsUsingItem);
        Assert.False(backpack.mouseDragImage.gameObject.activeSelf);
        Assert.Null(Engine.CursorTexture);
        // Taking away the item before it was seen puts the badge out.
        SetVar("Inventario.limetta", false);
        Assert.False(badge.activeSelf);
        Engine.Frame();
        NoExceptions();
    }

    [Fact]
    public void HudShowsTheActorsItemsAndAnItemClickRaisesItsInteraction()
    {
        int telefono = 0, cuffie = 0;
        Location(() =>
        {
            // Each interaction bumps its own counter when the HUD slot holding its item is
            // clicked.
            var a = new GameObject("TelefonoInteraction").AddComponent<ArticyItemInteraction>();
            a.item = Kit.Ref("Itm_Telefono");
            a.onInteract = new UnityEngine.Events.UnityEvent();
            a.onInteract.AddListener(() => telefono++);
            var b = new GameObject("CuffieInteraction").AddComponent<ArticyItemInteraction>();
            b.item = Kit.Ref("Itm_Cuffie");
            b.onInteract = new UnityEngine.Events.UnityEvent();
            b.onInteract.AddListener(() => cuffie++);
        });
        MainInventorySlot primary = MainScene.PlayerUI.primarySlot;
        MainInventorySlot secondary = MainScene.PlayerUI.secondarySlot;

        // Telefono is shown with no variable set, coming from the actor's primary item.
        Assert.Same(A("Itm_Telefono"), primary.RepresentedItem);
        Assert.Equal("ItemUI_Itm_Telefono", primary.gameObject.name);
        Assert.Same(Resources.Load<Sprite>("Items/telefono"), primary.icon.sprite);
        Assert.Equal("ItemUI_Empty", secondary.gameObject.name);

        SetVar("Inventario.cuffie", true);
        // The secondary slot changes only once ResetActorUIToSelected is called after the variable
        // is set.
        MainScene.PlayerActor.ResetActorUIToSelected();
        Assert.Equal("ItemUI_Itm_Cuffie", secondary.gameObject.name);

        Assert.True(Engine.Click("ItemUI_Itm_Telefono"));
        Assert.Equal((1, 0), (telefono, cuffie));
        Assert.True(Engine.Click("ItemUI_Itm_Cuffie"));
        Assert.Equal((1, 1), (telefono, cuffie));
        // A HUD item click raises the interaction without making the item the one in use.
        Assert.False(MainScene.Backpack.IsUsingItem);
        Engine.Frame();
        NoExceptions();
    }

    [Fact]
    public void DialogZonePlaysItsConversationAsBubblesOverTheSpeakersAndLeavingEndsIt()
    {
        NPCDialogController controller = null;
        Location(() =>
        {
            var crowd = new GameObject("Crowd");
            GameObject zone = Thing("DialogZone", Vector3.zero, "DZ_Corridoio");
            zone.transform.SetParent(crowd.transform, false);
            zone.AddComponent<Collider2D>().isTrigger = true;
            controller = zone.AddComponent<NPCDialogController>();
            foreach (var (name, x) in new[] { ("Bea", -2f), ("Gio", 2f) })
            {
                GameObject npc = Thing(name, new Vector3(x, 0, 0), "NDA_" + name);
                npc.transform.SetParent(crowd.transform, false);
                npc.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("NPC/" + name);
                npc.AddComponent<ArticyNPCDialogActor>();
            }
        });
        Collider2D player = MainScene.Player.GetComponent<Collider2D>();
        Transform bea = GameObject.Find("Bea").transform, gio = GameObject.Find("Gio").transform;
        ChatBubble BubbleOn(Transform t) => t.GetComponentsInChildren<ChatBubble>().FirstOrDefault();
        string TextOf(ChatBubble b) => b.transform.Find("Text").GetComponent<TextMeshPro>().text;
        // Calls the controller's non-public OnTriggerEnter2D or OnTriggerExit2D by reflection,
        // passing the player's collider, in place of a real overlap.
        void Trigger(string message) => typeof(NPCDialogController).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controller, new object[] { player });

        Trigger("OnTriggerEnter2D");
        ChatBubble first = BubbleOn(bea);
        Assert.NotNull(first);
        // NDA_Bea's Left direction picks the left bubble prefab; Gio's Right picks the right one.
        Assert.Equal("pfChatBubbleLeft(Clone)", first.name);
        Assert.True(Engine.RunUntil(() => TextOf(first) == "Hai visto Gio?", 5f));
        Assert.True(Engine.RunUntil(() => BubbleOn(gio) != null, 5f), "second line not shown");
        // Each line's bubble is destroyed before the next speaker's bubble appears.
        Assert.True(BubbleOn(bea) == null, "first bubble not destroyed");
        Assert.Equal("pfChatBubbleRight(Clone)", BubbleOn(gio).name);
        Assert.True(Engine.RunUntil(() => TextOf(BubbleOn(gio)) == "No.", 5f));
        // After the last line, Gio's bubble is either destroyed or hidden.
        Assert.True(Engine.RunUntil(() => BubbleOn(gio) == null || !BubbleOn(gio).gameObject.activeSelf, 5f));

        // Again, leaving during the first line: no second line follows.
        Engine.RunFor(2f);
        Trigger("OnTriggerEnter2D");
        Assert.NotNull(BubbleOn(bea));
        // Leaving during DF_C1 stops the conversation, so after 5 seconds Gio still has no visible
        // bubble.
        Trigger("OnTriggerExit2D");
        Engine.RunFor(5f);
        Assert.True(BubbleOn(gio) == null || !BubbleOn(gio).gameObject.activeSelf);
        // After leaving, the closed bubble is not taken down for a next line: it stays, hidden.
        Assert.False(Assert.Single(bea.GetComponentsInChildren<ChatBubble>(true)).gameObject.activeSelf);
        NoExceptions();
    }

    [Fact]
    public void ChangeActorSwapsAnimatorAndSpriteAndShowsTheNewCharacterInTheHud()
    {
        Kit.ShowHud();
        var seen = new List<IMessage>();
        // Collects the PSMChangeActor messages sent on the player actor's object.
        Kit.Listen(MainScene.PlayerActor.gameObject, nameof(PSMChangeActor), seen.Add);
        CharacterActor2D actor = MainScene.PlayerActor;
        // Single fails if the actor data holds no Chr_Gio entry or more than one.
        Actor2DData gio = actor.actorsData.Single(d => d.name == "Chr_Gio");

        actor.ChangeActor("Chr_Gio");
        Assert.Equal("Chr_Gio", actor.selectedActor);
        Assert.Same(gio.animController, actor.animator.runtimeAnimatorController);
        Assert.Same(gio.staticImage, actor.actorSprite.sprite);
        Assert.True(Assert.Single(seen) is PSMChangeActor { opening: true });
        // The HUD shows the display name Gio in capitals.
        Assert.Equal("GIO", MainScene.PlayerUI.nameText.text);

        // An unknown actor name changes nothing and sends no message.
        actor.ChangeActor("Chr_Nessuno");
        Assert.Equal("Chr_Gio", actor.selectedActor);
        Assert.Single(seen);
        NoExceptions();
    }

    [Fact]
    public void ClickToMoveWalksToThePointerWhileInputIsEnabled()
    {
        Location(() => { });
        int moves = 0;
        MainScene.Player.onMove.AddListener(() => moves++);
        Camera camera = MainScene.MainCamera;
        // Two world units right of the screen centre.
        Engine.MousePosition = new Vector3(camera.pixelWidth / 2f + 2f * camera.pixelHeight / (2f * camera.orthographicSize), camera.pixelHeight / 2f, 0);
        Vector2 target = camera.ScreenToWorldPoint(Engine.MousePosition);

        GameManager.Instance.EnableCharacterInput(false);
        Engine.PressKey(KeyCode.Mouse0);
        Engine.RunFor(1f);
        // With character input off, the click causes no move.
        Assert.Equal(0, moves);

        GameManager.Instance.EnableCharacterInput(true);
        Engine.PressKey(KeyCode.Mouse0);
        Assert.True(Engine.RunUntil(() => Vector2.Distance(PlayerAt, target) < 0.01f, 3f), "player at " + PlayerAt);
        // The click gives one move, ending facing right since the target lies to the right;
        // SetDirection then overrides the facing.
        Assert.Equal(1, moves);
        Assert.Equal(Vector2.right, MainScene.Player.Direction);
        MainScene.Player.SetDirection(Vector2.left);
        Assert.Equal(Vector2.left, MainScene.Player.Direction);
        NoExceptions();
    }
}
