/*
 * Manages one UI slot that holds an articy Item through its ArticyReference component. AssignItem
 * reads the item's template to decide what happens. The item is shown if it is equipped by default
 * or if its bound script returns true. The slot is emptied if that script returns false. Otherwise
 * the slot is left as it was. Clicking an assigned, active slot publishes ArticyItemClicked with
 * the item's technical name.
 */
using Articy.LanveNor;
using Articy.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using PubSubSystem;

[System.Serializable]
public class ArticyItemClicked : IMessage
{
    public string itemTechnicalName;
    /// <summary>
    /// Create reuses this single shared instance, so every published ArticyItemClicked is the same
    /// object with its name overwritten.
    /// </summary>
    private static ArticyItemClicked instance;

    public static ArticyItemClicked Create(string itemTechnicalName)
    {
        if (instance == null)
        {
            instance = new ArticyItemClicked();
        }
        instance.itemTechnicalName = itemTechnicalName;
        return instance;
    }
}

public class MainInventorySlot : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    /// <summary>
    /// This reads through itemRef on every access, so IsAssigned tests itemRef for null before
    /// calling it.
    /// </summary>
    public Item RepresentedItem => itemRef.GetObject<Item>();
    public bool IsAssigned => itemRef != null && RepresentedItem != null;

    public Image icon;
    public Sprite emptySlotIcon;

    private ArticyReference itemRef;

    private SceneHandler sceneHandler;

    public bool isActive;

    private void Awake()
    {
        isActive = true;
        sceneHandler = FindObjectOfType<SceneHandler>();
        itemRef = GetComponent<ArticyReference>();
    }

    public void ChangeItemBoxSprite(Sprite slotSprite)
    {
        GetComponent<Image>().sprite = slotSprite;
    }

    public void EnableUI(bool enable)
    {
        isActive = enable;
    }

    public void AssignItem(Item aNewItem)
    {
        // A null item only resets the icon; itemRef and the object name keep their previous
        // values.
        if (aNewItem == null)
        {
            icon.sprite = emptySlotIcon;
            return;
        }

        // An empty RawScript means no bound variable, so a non-default item with no binding
        // matches neither branch and the previous item stays.
        if(aNewItem.Template.ItemProperties.EquippedByDefault || (aNewItem.Template.VariableBinding.VariableName.RawScript != "" && (bool)aNewItem.Template.VariableBinding.VariableName.CallScript() == true))
        {
            Internal_EquipItem(aNewItem);
        }
        else if(aNewItem.Template.VariableBinding.VariableName.RawScript != "" && (bool)aNewItem.Template.VariableBinding.VariableName.CallScript() == false)
        {
            Internal_EquipItem(null);
        }
    }

    private void Internal_EquipItem(Item aNewItem)
    {
        itemRef.SetObject(aNewItem);

        // Reset
        icon.sprite = emptySlotIcon;
        string gameObjectName = "";
        // An empty slot is renamed ItemUI_Empty, while a non-null item the reference cannot
        // resolve leaves the object name empty.
        if (aNewItem == null)
        {
            gameObjectName = "ItemUI_Empty";
        }
        else if (itemRef.IsValid)
        {

            if (aNewItem.PreviewImage.Asset != null)
            {
                icon.sprite = aNewItem.PreviewImage.Asset.LoadAssetAsSprite();
            }
            else
            {
                Debug.LogWarning("Non è presente la sprite per l'oggetto " + aNewItem.TechnicalName);
            }

            gameObjectName = $"ItemUI_{aNewItem.TechnicalName}";
        }

        gameObject.name = gameObjectName;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (IsAssigned && isActive)
        {
            sceneHandler.CursorResources.SetCursor(MouseCursor.Point);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (IsAssigned && isActive)
        {
            sceneHandler.CursorResources.ClearCursor();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (IsAssigned && isActive)
        {
            PubSub.Publish(ArticyItemClicked.Create(RepresentedItem.TechnicalName));
        }
    }

}
