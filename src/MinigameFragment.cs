/*
 * Gates a minigame on CutsceneStartedMessage. A message whose name equals minigameName marks the
 * scene handler as playing and raises OnMinigame. HoldMinigame only raises OnPause. EndMinigame
 * clears the playing flag and raises OnEnd.
 */
using UnityEngine;
using UnityEngine.Events;
using PubSubSystem;

public class MinigameFragment : MonoBehaviour
{
    [SerializeField] string minigameName;

    public UnityEvent OnPause;
    public UnityEvent OnEnd;
    public UnityEvent OnMinigame;

    private void Test()
    {
        PubSub.Publish(new CutsceneStartedMessage() { name = minigameName });
    }

    public void StartMinigame (IMessage message)
    {
        // Any other message type or name is ignored.
        if ((message is CutsceneStartedMessage) && (message as CutsceneStartedMessage).name == minigameName)
        {
            PlayResumeMinigame();
        }
    }

    void PlayResumeMinigame()
    {
        GameManager.Instance.GetSceneHandler().SetCutsceneOrMinigamePlaying(true);
        OnMinigame?.Invoke ();
    }

    public void HoldMinigame ()
    {
        OnPause?.Invoke();
    }

    public void EndMinigame ()
    {
        GameManager.Instance.GetSceneHandler().SetCutsceneOrMinigamePlaying(false);
        OnEnd?.Invoke ();
    }
}
