/*
 * Shows or hides one HUD element to match the show flag of each PSMShowHidePlayerUI message; other
 * messages are ignored.
 */
using UnityEngine;
using PubSubSystem;

    public class ShowHideHUD : MonoBehaviour
    {
        public RectTransform hudElement;
        
        public void HandleHideShowHUDMessage(IMessage message)
        {
            if (message is PSMShowHidePlayerUI hideShowMessage)
            {
                hudElement.gameObject.SetActive(hideShowMessage.show);
            }
        }
    }
