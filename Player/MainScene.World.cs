using Articy.Unity;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The world part of MainScene, as the scene holds it: the main camera, the player (Character2D
/// tagged "Player" with its CharacterActor2D), the backpack (BackpackInventory, its slot prefab,
/// grid, drag image and "new" badge), the cursor images of MouseCursorResources, GameAssets with
/// the chat bubble prefabs, and the links the scene makes: the SceneHandler refreshes its NPC table
/// when a location has loaded (PSMChangeSceneEnd → LoadSceneNpc), a change of the playable character
/// (PSMChangeActor) redraws the HUD for it (ResetActorUIToSelected), and a click on a backpack item
/// (ArticyItemClicked) picks it up for use (StartUsingItem).
/// Names to click: "Zaino" (open/close the backpack), "ItemUI_&lt;item technical name&gt;" (a
/// backpack item, then a zone to use it on).
/// </summary>
public static partial class MainScene
{
    /// <summary>The main camera (tag "MainCamera").</summary>
    public static Camera MainCamera;

    /// <summary>The player's avatar (object "Player", tag "Player").</summary>
    public static Character2D Player;

    /// <summary>The player's playable character (animator and sprite).</summary>
    public static CharacterActor2D PlayerActor;

    /// <summary>The backpack.</summary>
    public static BackpackInventory Backpack;

    /// <summary>The cursor images, on the SceneHandler's object.</summary>
    public static MouseCursorResources CursorResources;

    static partial void BuildWorld()
    {
        GameObject camera = Obj("Main Camera");
        camera.tag = "MainCamera";
        MainCamera = camera.AddComponent<Camera>();

        GameObject player = Obj("Player");
        player.tag = "Player";
        player.AddComponent<Collider2D>().isTrigger = false;
        Player = player.AddComponent<Character2D>();
        GameObject body = Obj("PlayerSprite", player.transform);
        PlayerActor = player.AddComponent<CharacterActor2D>();
        PlayerActor.animator = body.AddComponent<Animator>();
        PlayerActor.actorSprite = body.AddComponent<SpriteRenderer>();
        foreach (Actor2DData data in PlayerActor.actorsData)
        {
            data.staticImage = Resources.Load<Sprite>("Characters/" + data.name);
            data.animController = new AnimatorOverrideController { name = data.name };
        }
        Listen(player, _ => PlayerActor.ResetActorUIToSelected(), nameof(PSMChangeActor));

        CursorResources = SceneHandler.GetComponent<MouseCursorResources>();
        CursorResources.point = CursorTexture("Cursor_Point");
        CursorResources.take = CursorTexture("Cursor_Take");
        CursorResources.speak = CursorTexture("Cursor_Speak");
        CursorResources.walk = CursorTexture("Cursor_Walk");
        CursorResources.inspect = CursorTexture("Cursor_Inspect");
        CursorResources.use = CursorTexture("Cursor_Use");
        Listen(SceneHandler.gameObject, message => SceneHandler.LoadSceneNpc(), nameof(PSMChangeSceneEnd));

        GameObject assets = Obj("GameAssets");
        GameAssets gameAssets = assets.AddComponent<GameAssets>();
        gameAssets.pfChatBubbleLeft = ChatBubblePrefab("pfChatBubbleLeft");
        gameAssets.pfChatBubbleRight = ChatBubblePrefab("pfChatBubbleRight");

        BuildWorldBackpack(Hud);
    }

    /// <summary>The backpack in the HUD: its button, grid, drag image, badge and slot prefab.</summary>
    private static void BuildWorldBackpack(Transform hud)
    {
        GameObject root = Ui("Backpack", hud);
        root.SetActive(false);
        Backpack = root.AddComponent<BackpackInventory>();
        Backpack.uiCanvas = Canvas;
        Backpack.emptySlotImage = Resources.Load<Sprite>("UI/EmptySlot");

        GameObject button = Ui("Zaino", root.transform);
        button.AddComponent<Image>();
        button.AddComponent<Button>().onClick.AddListener(Backpack.ToggleInventory);
        Backpack.newItemNotificationIcon = Ui("ZainoNuovo", button.transform).AddComponent<Image>();
        Backpack.newItemNotificationIcon.raycastTarget = false;

        Backpack.itemGridPanel = (RectTransform)Ui("ItemGridPanel", root.transform).transform;
        Backpack.mouseDragImage = Ui("MouseDragImage", root.transform).AddComponent<Image>();
        Backpack.mouseDragImage.raycastTarget = false;

        // The slot prefab: children first, then the components (as the prefab asset holds them).
        GameObject slot = Engine.MakePrefab(new GameObject("ItemUI_Empty", typeof(RectTransform)));
        GameObject icon = Ui("Icon", slot.transform);
        GameObject isNew = Ui("IsNew", slot.transform);
        slot.AddComponent<Image>();
        icon.AddComponent<Image>().raycastTarget = false;
        isNew.AddComponent<Image>().raycastTarget = false;
        slot.AddComponent<ArticyReference>();
        BackpackInventorySlot slotComponent = slot.AddComponent<BackpackInventorySlot>();
        slotComponent.icon = icon.GetComponent<Image>();
        slotComponent.isNewIcon = isNew.GetComponent<Image>();
        Backpack.itemContainerPrefab = slot;

        // A click on a backpack item picks it up to use on a zone.
        Listen(root, UseClickedItem, nameof(ArticyItemClicked));
        root.SetActive(true);
    }

    /// <summary>Starts using the backpack item the message names (a HUD item is not in the backpack).</summary>
    private static void UseClickedItem(IMessage message)
    {
        if (message is ArticyItemClicked clicked)
        {
            foreach (BackpackInventorySlot slot in Backpack.itemGridPanel.GetComponentsInChildren<BackpackInventorySlot>())
            {
                if (slot.IsAssigned && slot.RepresentedItem.TechnicalName == clicked.itemTechnicalName)
                {
                    Backpack.StartUsingItem(slot);
                    return;
                }
            }
        }
    }

    /// <summary>A blank cursor image.</summary>
    private static Texture2D CursorTexture(string name)
    {
        return new Texture2D(32, 32) { name = name };
    }

    /// <summary>
    /// A chat bubble prefab: "Background" (sprite), "Text" (typed out through the caretaker) and
    /// "TextPlaceholder" (measures the text).
    /// </summary>
    private static Transform ChatBubblePrefab(string name)
    {
        GameObject bubble = Engine.MakePrefab(new GameObject(name));
        GameObject background = Obj("Background", bubble.transform);
        GameObject text = Ui("Text", bubble.transform);
        GameObject placeholder = Ui("TextPlaceholder", bubble.transform);
        background.AddComponent<SpriteRenderer>();
        text.AddComponent<TextMeshPro>();
        text.AddComponent<TextAnimatorTextMeshPro>();
        text.AddComponent<ArticyLocaCaretaker>().targetComponent = text.GetComponent<TextAnimatorTextMeshPro>();
        TextMeshPro measure = placeholder.AddComponent<TextMeshPro>();
        measure.rectTransform.sizeDelta = new Vector2(4f, 1f);
        placeholder.AddComponent<ArticyLocaCaretaker>();
        bubble.AddComponent<ChatBubble>();
        return bubble.transform;
    }
}
