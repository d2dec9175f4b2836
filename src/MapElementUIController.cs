/*
 * Keeps one map element in step with two Articy global variables. Its own boolean, named by
 * variableName, is tracked in isActive, and when that variable changes, the element switches
 * between the active and inactive sprites. GameState.currentLocation shows the marker icon only
 * when it matches the linked location. Start reads both values and subscribes, and OnDestroy
 * removes the same handlers. While the element is active, hovering writes the location's display
 * name into the tooltip text, and leaving clears it.
 */
using Articy.Unity;
using Articy.Unity.Interfaces;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MapElementUIController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public string variableName;
    public Image mapElement;
    public Sprite activeImage;
    public Sprite inactiveImage;

    public ArticyRef location;

    public Image mapMarkerIcon;

    public TextMeshProUGUI hoverTooltip;

    private bool isActive;

    private string currLocationVariableName = "GameState.currentLocation";

    void Start()
    {
        EnableDisableMapMarkerIcon(ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>(currLocationVariableName));

        isActive = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>(variableName);
        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener(variableName, OnVarChanged);
        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener(currLocationVariableName, OnLocationChanged);
    }

    void OnDestroy()
    {
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener(variableName, OnVarChanged);
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener(currLocationVariableName, OnLocationChanged);
    }

    /// <summary>
    /// The marker is off when the location reference is empty. Otherwise it is on only when the
    /// current location exactly equals the linked object's TechnicalName.
    /// </summary>
    private void EnableDisableMapMarkerIcon(string currLocation)
    {
        if (mapMarkerIcon == null) return;

        mapMarkerIcon.enabled = false;
        if (location.HasReference)
            mapMarkerIcon.enabled = currLocation == location.GetObject().TechnicalName;
    }

    /// <summary>
    /// The new value is cast straight to bool, so variableName must name a boolean variable.
    /// </summary>
    private void OnVarChanged(string aVariable, object aValue)
    {
        isActive = (bool)aValue;

        if (isActive)
        {
            mapElement.sprite = activeImage;
        }
        else
        {
            mapElement.sprite = inactiveImage;
        }
    }

    private void OnLocationChanged(string aVariable, object aValue)
    {
        EnableDisableMapMarkerIcon(aValue.ToString());
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!isActive) return;

        hoverTooltip.SetText(((IObjectWithDisplayName)location.GetObject()).DisplayName);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!isActive) return;

        hoverTooltip.SetText(string.Empty);
    }
}
