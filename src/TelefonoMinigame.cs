/*
 * Opens and closes a phone and its chat app through feedback players, using one player in both
 * directions for opening and closing.
 */
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TelefonoMinigame : MonoBehaviour
{
     public CanvasGroup appCanvasGroup;
     public MMF_Player openingApp;
     public MMF_Player openPhone;
     
     public ChatAppUIControllerLinker appMinigame;

     public GameObject tutorialPanel;
     /// <summary>
     /// Starts with the app fully transparent and ignoring input, and with the tutorial hidden.
     /// </summary>
     void Awake()
     {
          tutorialPanel.SetActive(false);
          appCanvasGroup.alpha = 0;
          appCanvasGroup.blocksRaycasts = false;
          appCanvasGroup.interactable = false;
     }

     public void OpenApp()
     {
          openingApp.PlayFeedbacks();
          // The conversation buttons are loaded as the app opens, and the tutorial is shown
          // alongside them.
          appMinigame.LoadConversationButtons();
          tutorialPanel.SetActive(true);
      }
     public void OpenPhone()
     {
          // Playing top-to-bottom opens the phone; ClosePhone reverses the same player.
          openPhone.SetDirectionTopToBottom();
          openPhone.PlayFeedbacks();
      }

      public void ClosePhone()
      {
          openPhone.SetDirectionBottomToTop();
          openPhone.PlayFeedbacks();
      }
}
