/*
 * One backpack grid cell. It stores its item through an ArticyReference on the same object, shows
 * the item's preview sprite and a new-item marker, and reports hover and click. BackpackInventory
 * fills and clears it through AssignItem. Hovering clears the new flag and asks the inventory to
 * refresh its notification icon, and clicking publishes the item's technical name.
 */
using Articy.LanveNor;
using Articy.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BackpackInventorySlot : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    [Header("Setup")]
    public Image icon;
    public Image isNewIcon;

    private ArticyReference itemRef;
    private bool isNew;

    /// <summary>
    /// Resolved from the reference on every read, not cached.
    /// </summary>
    public Item RepresentedItem
    {
        get
        {
            if (itemRef == null)
            {
                return null;
            }
            else
            {
                return itemRef.GetObject<Item>();
            }
        }
    }

    public bool IsAssigned
    {
        get
        {
            return itemRef != null && RepresentedItem != null;
        }
    }

    public bool IsNew
    {
        get
        {
            return isNew;
        }

        set
        {
            isNew = value;
        }
    }

    private void Awake()
    {
        IsNew = false;
        isNewIcon.gameObject.GetComponent<Image>().enabled = false;
        // The ArticyReference must be on the same GameObject, because AssignItem and
        // RepresentedItem rely on it.
        itemRef = GetComponent<ArticyReference>();
    }

    public void AssignItem(Item aNewItem, BackpackInventory aInventorySystem)
    {
        // The empty sprite is set first and only replaced when a valid item has a preview image,
        // so a missing image leaves the empty look.
        icon.sprite = GameManager.Instance.GetBackpackInventory().emptySlotImage;
        itemRef.SetObject(aNewItem);
        string name = "";

        if (aNewItem == null)
        {
            name = "ItemUI_Empty";
            IsNew = false;
        }
        else
        {
            // If the reference is not valid after SetObject, the object name becomes empty and
            // IsNew keeps its previous value.
            if (itemRef.IsValid)
            {
                if (aNewItem.PreviewImage.Asset != null)
                {
                    icon.sprite = aNewItem.PreviewImage.Asset.LoadAssetAsSprite();
                }
                else
                {
                    Debug.LogWarning("Non è presente la sprite per l'oggetto " + aNewItem.TechnicalName);
                }

                name = $"ItemUI_{ aNewItem.TechnicalName}";
                // Every successful assignment marks the slot new, including the startup replay in
                // BackpackInventory.Start.
                IsNew = true;
            }
        }
        gameObject.name = name;
        isNewIcon.gameObject.GetComponent<Image>().enabled = IsNew;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (IsAssigned)
        {
            GameManager.Instance.GetSceneHandler().CursorResources.SetCursor(MouseCursor.Point);
            IsNew = false;
            isNewIcon.gameObject.GetComponent<Image>().enabled = IsNew;
            GameManager.Instance.GetBackpackInventory().CheckNotificationIconVisibility(); //ci serve manualmente perchè non abbiamo cambiato var.
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (IsAssigned)
        {
            // While an item is being used, the take cursor is restored instead of the default one.
            if (GameManager.Instance.GetBackpackInventory().IsUsingItem)
            {
                GameManager.Instance.GetSceneHandler().CursorResources.SetCursor(MouseCursor.Take);
            }
            else
            {
                GameManager.Instance.GetSceneHandler().CursorResources.ClearCursor();
            }
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (IsAssigned)
        {
            // Nothing is published for empty slots.
            PubSubSystem.PubSub.Publish(ArticyItemClicked.Create(RepresentedItem.TechnicalName));
        }
    }

}
