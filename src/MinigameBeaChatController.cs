/*
 * Runs a chat minigame. Awake starts the ost music and subscribes to the stopped events of both
 * timelines. StartMinigame plays the intro, and when it ends the phone opens; once chatCount
 * distinct chats have been reported through ChatOpened, the chatbuttonanimation object is shown.
 * CloseMinigame hides it and plays the outro, and when that ends the original music plays and the
 * fragment ends.
 */
using System.Collections.Generic;
using Articy.Unity;
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.Playables;

public class MinigameBeaChatController : MonoBehaviour
{
    public MinigameFragment fragment;
    public PlayableDirector introAnimation;
    public PlayableDirector outAnimation;
    public TelefonoMinigame chatApp;
    public MMF_Player chatbuttonanimation;
    public int chatCount;

    private List<ChatConversationButton> openedChats;

    [Header("Music")] public MMF_Player ost, original;

    void Awake()
    {
        openedChats = new List<ChatConversationButton>();
        introAnimation.stopped += EnableChat;
        outAnimation.stopped += ExitMinigame;
        ost.PlayFeedbacks();
    }

    public void EnableChat(PlayableDirector playable)
    {
        chatApp.OpenPhone();
    }

    public void ChatOpened(ChatConversationButton button)
    {
        // A chat already in the list adds nothing, so with chatCount 3 the button appears only
        // after three different chats have been opened.
        if (!openedChats.Contains(button))
        {
            openedChats.Add(button);
            if (openedChats.Count >= chatCount)
                chatbuttonanimation.gameObject.SetActive(true);
        }
    }

    public void CloseMinigame()
    {
        chatbuttonanimation.gameObject.SetActive(false);
        outAnimation.Play();
    }

    public void ExitMinigame(PlayableDirector playable)
    {
        original.PlayFeedbacks();
        fragment.EndMinigame();
    }

    public void StartMinigame()
    {
        introAnimation.Play();
    }
}
