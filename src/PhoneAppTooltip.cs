/*
 * Shows the tooltip object while the pointer is over this element, and it starts hidden from
 * Awake. SetText writes into the text field of a ChatMessage that must sit on the tooltip object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PhoneAppTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public RectTransform tooltip;
    private string _text;

    public void Awake()
    {
        tooltip.gameObject.SetActive(false);   
    }

    public void SetText(string text)
    {
        _text = text;
        tooltip.GetComponent<ChatMessage>().text.text = _text;
    }


    public void OnPointerEnter(PointerEventData eventData)
    {
        tooltip.gameObject.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        tooltip.gameObject.SetActive(false);
    }
}
