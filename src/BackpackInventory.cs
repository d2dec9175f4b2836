/*
 * Keeps a fixed grid of backpack slots in step with Articy boolean variables under Inventario.
 * Awake builds maxInventorySlots slot objects under the grid panel. Start maps each item's bound
 * variable name to its Item, subscribes to changes and replays variables that are already true, so
 * OnVarChanged drives adding and removing items. Adding and removing refresh the new-item
 * notification icon. StartUsingItem and StopUsingItem toggle a drag image, which Update moves with
 * the mouse until the right button is released.
 */
using System.Collections.Generic;
using System.Linq;
using Articy.LanveNor;
using Articy.Unity;
using UnityEngine;
using UnityEngine.UI;

public class BackpackInventory : MonoBehaviour
{
    [Header("Setup")]
    public GameObject itemContainerPrefab;
    public RectTransform itemGridPanel;
    public Image mouseDragImage;
    public Image newItemNotificationIcon;

    public Sprite emptySlotImage;

    public Canvas uiCanvas;

    [Header("Settings")]
    public Vector2 cursorToDragImageOffset = new Vector2(10, -10);
    public int maxInventorySlots = 4;

    private Item currentlyUsedItem;

    /// <summary>
    /// Filled once in Awake and not resized afterwards, so InventorySlotsCount equals
    /// maxInventorySlots; lookups and the notification check run over this list.
    /// </summary>
    private List<BackpackInventorySlot> InventorySlots; //Ongi inventory ha un array di slot, che creeremmo sulla base di questo array qui.

    public bool IsUsingItem
    {
        get
        {
            return currentlyUsedItem != null;
        }
    }

    public Item CurrentlyUsedItem
    {
        get
        {
            return currentlyUsedItem;
        }
    }

    public int InventorySlotsCount
    {
        get
        {
            return InventorySlots.Count;
        }
    }

    private void Awake()
    {
        InventorySlots = new List<BackpackInventorySlot>();

        // Runs in Awake so the slots exist before Start replays active variables into them; with
        // maxInventorySlots 0 the list stays empty and every added item is dropped.
        for (int i = 0; i < maxInventorySlots; i++)
        {
            GameObject go = Instantiate(itemContainerPrefab);
            go.GetComponent<RectTransform>().SetParent(itemGridPanel);
            InventorySlots.Add(go.GetComponent<BackpackInventorySlot>());
        }
    }

    private void Start()
    {
        //Subscribers and creating mappings of variable names to Item objects
        Articy.Unity.ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener("Inventario.*", OnVarChanged);

        // The map must be filled before the replay loop below, since OnVarChanged ignores any
        // variable name it cannot find here.
        List<Item> allInventoryItems = Articy.Unity.ArticyDatabase.GetAllOfType<Item>();
        // Cleared first so a repeated Start does not hit Dictionary.Add's duplicate-key exception;
        // two items bound to the same name in one pass still throw, and that item is logged and
        // skipped.
        variableItemMap.Clear();
        foreach (Articy.LanveNor.Item item in allInventoryItems)
        {
            try
            {
                if (!string.IsNullOrEmpty(item.Template.VariableBinding.VariableName.RawScript))
                {
                    variableItemMap.Add(item.Template.VariableBinding.VariableName.RawScript, item);
                }
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
        }

        mouseDragImage.gameObject.SetActive(false);

        // Add active items to inventory
        foreach (var entry in ArticyDatabase.DefaultGlobalVariables.Variables)
        {
            // The bool cast only runs for keys containing Inventario., thanks to short-circuit
            // evaluation; calling OnVarChanged directly shows items owned at startup without
            // waiting for a change notification.
            if (entry.Key.Contains("Inventario.") && (bool)entry.Value)
            {
                OnVarChanged(entry.Key, true);
            }
        }

        CheckNotificationIconVisibility();
        // Hidden last, after the slots are filled, so the grid starts closed.
        itemGridPanel.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        Articy.Unity.ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener("Inventario.*", OnVarChanged);
    }

    /// <summary>
    /// Only variables mapped in Start whose item has ItemType Inventory are handled; true adds the
    /// item, false removes it, and a non-bool value makes the cast throw.
    /// </summary>
    private void OnVarChanged(string aVariable, object aValue)
    {
        var value = (bool)aValue;
        if (variableItemMap.TryGetValue(aVariable, out Item item) && item.Template.ItemProperties.ItemType == Articy.LanveNor.ItemType.Inventory)
        {
            if (value)
            {
                AddItemToFirstEmptySlot(item);
            }
            else
            {
                RemoveItem(item);
            }
        }
    }

    private void AddItemToFirstEmptySlot(Item aNewItem)
    {
        // Duplicates are detected by TechnicalName, so a second true notification for an owned
        // item changes nothing.
        if (InventorySlots.Any(i => i.RepresentedItem != null && i.RepresentedItem.TechnicalName == aNewItem.TechnicalName))
        {
            return;
        }
        BackpackInventorySlot freeSlot = null;
        // When every slot is taken the item is stored nowhere; e.g. with 4 slots all assigned, a
        // fifth item is simply not shown.
        freeSlot = InventorySlots.FirstOrDefault(s => !s.IsAssigned);
        if (freeSlot != null)
        {
            freeSlot.AssignItem(aNewItem, this);
        }

        CheckNotificationIconVisibility();
    }

    /// <summary>
    /// AssignItem(null) also clears each slot's new flag, but the notification icon is not
    /// re-evaluated here.
    /// </summary>
    public void ClearInventory()
    {
        foreach (var item in InventorySlots)
        {
            item.AssignItem(null, this);
        }
    }

    public void RemoveItem(Item aOldItem)
    {
        // Looks up slots under the grid panel, so only slots parented there are cleared. Empty
        // slots are reassigned too, which just resets them.
        // Inactive slots are included, so the item is cleared while the grid is closed too.
        var allSlots = itemGridPanel.GetComponentsInChildren<BackpackInventorySlot>(true);
        foreach (var slot in allSlots)
        {
            if (slot.RepresentedItem == null || slot.RepresentedItem == aOldItem)
            {
                slot.AssignItem(null, this);
            }
        }
        CheckNotificationIconVisibility();
    }

    public void CheckNotificationIconVisibility()
    {
        if (newItemNotificationIcon == null)
        {
            return;
        }
        // The icon shows while at least one slot has IsNew, which a successful AssignItem sets and
        // hovering the slot clears.
        if (InventorySlots.Any(s => s.IsNew))
        {
            newItemNotificationIcon.gameObject.SetActive(true);
        }
        else
        {
            newItemNotificationIcon.gameObject.SetActive(false);
        }
    }

    public void StartUsingItem(BackpackInventorySlot aItem)
    {
        // The slot's item and icon sprite are copied at this moment, so the drag image keeps its
        // sprite even if the slot changes later.
        currentlyUsedItem = aItem.RepresentedItem;

        mouseDragImage.gameObject.SetActive(true);
        mouseDragImage.sprite = aItem.icon.sprite;
        GameManager.Instance.GetSceneHandler().CursorResources.SetCursor(MouseCursor.Take);
    }

    public void StopUsingItem()
    {
        currentlyUsedItem = null;
        mouseDragImage.gameObject.SetActive(false);
        mouseDragImage.sprite = null;
        GameManager.Instance.GetSceneHandler().CursorResources.ClearCursor();
    }

    public void ToggleInventory()
    {
        itemGridPanel.gameObject.SetActive(!itemGridPanel.gameObject.activeSelf);
    }

    public void OpenInventory()
    {
        if (!itemGridPanel.gameObject.activeSelf)
        {
            itemGridPanel.gameObject.SetActive(true);
        }
    }

    public void CloseInventory()
    {
        if (itemGridPanel.gameObject.activeSelf)
        {
            itemGridPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Keyed by each item's bound variable name as written in its template; filled in Start and
    /// read by OnVarChanged.
    /// </summary>
    private Dictionary<string, Item> variableItemMap = new Dictionary<string, Item>();
    private void Update()
    {
        if (IsUsingItem)
        {
            var uiTransform = uiCanvas.transform as RectTransform;
            // Converts the screen mouse position to canvas-local space, adds the offset there and
            // maps back to world space; with the default offset (10, -10) the image sits 10 units
            // right of and 10 below the cursor in canvas units.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(uiTransform, Input.mousePosition, uiCanvas.worldCamera, out Vector2 mousePosition);
            mouseDragImage.GetComponent<RectTransform>().position = uiCanvas.transform.TransformPoint(mousePosition + cursorToDragImageOffset);

            // Releasing the right mouse button cancels item use.
            if (Input.GetMouseButtonUp(1))
            {
                StopUsingItem();
            }
        }
    }
}
