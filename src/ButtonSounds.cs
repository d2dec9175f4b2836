using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Message for triggering button click sound feedback
/// </summary>
public class ClickButtonSound : PubSubSystem.IMessage
{
    /// <summary>
    /// One shared instance is reused for every publish, so subscribers must not keep or alter it.
    /// </summary>
    private static ClickButtonSound instance;
    
    /// <summary>
    /// Creates or returns the singleton instance of ClickButtonSound message
    /// </summary>
    /// <returns>The ClickButtonSound message instance</returns>
    public static ClickButtonSound Create()
    {
        if (instance == null)
            instance = new ClickButtonSound();
        return instance;
    }
}

/// <summary>
/// Message for triggering button hover sound feedback
/// </summary>
public class HoverButtonSound : PubSubSystem.IMessage
{
    /// <summary>
    /// Same reuse as ClickButtonSound.
    /// </summary>
    private static HoverButtonSound instance;

    /// <summary>
    /// Creates or returns the singleton instance of HoverButtonSound message
    /// </summary>
    /// <returns>The HoverButtonSound message instance</returns>
    public static HoverButtonSound Create()
    {
        if (instance == null)
            instance = new HoverButtonSound();
        return instance;
    }
}

/// <summary>
/// Component that plays sound feedback when the button is clicked or hovered over
/// via the PubSub message system
/// </summary>
public class ButtonSounds : MonoBehaviour,
                            IPointerClickHandler,
                            IPointerEnterHandler
{
    #region Variables

    [SerializeField] private bool click = true;
    [SerializeField] private bool hover = true;

    private Button button;

    #endregion

    #region Methods

    void Awake()
    {
        // Without a Button on the same object both handlers return early and never play a sound.
        this.button = GetComponent<Button>();
    }

    /// <summary>
    /// Publishes a click sound message when the button is clicked
    /// </summary>
    /// <param name="eventData">Pointer event data</param>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (this.button == null)
            return;

        // Non-interactable buttons stay silent.
        if (this.click && this.button.interactable )
            PubSubSystem.PubSub.Publish(ClickButtonSound.Create());
    }

    /// <summary>
    /// Publishes a hover sound message when the pointer enters the button
    /// </summary>
    /// <param name="eventData">Pointer event data</param>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (this.button == null)
            return;

        if (this.hover && this.button.interactable)
            PubSubSystem.PubSub.Publish(HoverButtonSound.Create());
    }

    #endregion
}
