using MoreMountains.Tools;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Message to toggle the options panel visibility.
/// </summary>
public class OpenOption : PubSubSystem.IMessage
{
    public bool opening;
}

/// <summary>
/// Controls the options panel visibility and initializes slider values
/// via PubSub events.
/// </summary>
public class OptionController : MonoBehaviour
{
    public OptionUpdate options;
    public UnityEvent onOpen;
    public UnityEvent onClose;

    /// <summary>
    /// The options panel starts hidden; its OnEnable therefore runs only when it is first opened.
    /// </summary>
    private void Awake()
    {
        options.gameObject.SetActive(false);
    }

    private IEnumerator Start()
    {
        /// Wait for end of frame to ensure all components are initialized before reading slider values.
        yield return new WaitForEndOfFrame();
        options.UpdateValues();
    }

    /// <summary>
    /// Displays the options panel and invokes the open event.
    /// </summary>
    public void OpenOptions()
    {
        // onOpen fires before the panel shows and onClose after it hides.
        if (onOpen != null)
            onOpen.Invoke();
        options.gameObject.SetActive(true);
    }

    /// <summary>
    /// Closes the options panel and invokes the close event.
    /// </summary>
    public void CloseOptions()
    {
        options.gameObject.SetActive(false);
        if (onClose != null)
            onClose.Invoke();
    }

    /// <summary>
    /// Handles OpenOption messages to toggle the options panel (PubSub callback).
    /// </summary>
    /// <param name="message">The OpenOption message</param>
    public void OpenClose(PubSubSystem.IMessage message)
    {
        if (message is OpenOption)
        {
            if ((message as OpenOption).opening)
                OpenOptions();
            else
                CloseOptions();
        }
    }
}
