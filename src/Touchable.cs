using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// An invisible click target: it draws nothing, catches the pointer and invokes
/// <see cref="onClick"/>. Disabling it turns the clicks off.
/// </summary>
public class Touchable : Graphic, IPointerClickHandler
{
    /// <summary>
    /// Invoked on each click while the component is enabled.
    /// </summary>
    public UnityEvent onClick = new UnityEvent();

    /// <summary>
    /// Invokes <see cref="onClick"/> unless the component is disabled.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (enabled)
        {
            onClick?.Invoke();
        }
    }
}
