using PubSubSystem;
using UnityEngine;
using UnityEngine.Playables;

/// <summary>
/// A cutscene of the scene. DialogStartCutscene with its name plays the director, a
/// CutsceneStartedMessage with its name (sent when a minigame inside it ends) resumes it.
/// CutscenePausedMessage is published when the director pauses (the dialogue steps on), and
/// CutsceneEndedMessage when it stops.
/// </summary>
public class CutsceneFragment : MonoBehaviour, ISubscriber
{
    /// <summary>
    /// The name dialogues use for this cutscene; empty means the name of the director's asset.
    /// </summary>
    public string cutsceneName;

    public PlayableDirector director;

    /// <summary>
    /// The name this cutscene answers to.
    /// </summary>
    public string CutsceneName
    {
        get
        {
            if (!string.IsNullOrEmpty(cutsceneName))
            {
                return cutsceneName;
            }
            return director != null && director.playableAsset != null ? director.playableAsset.name : string.Empty;
        }
    }

    private void OnEnable()
    {
        PubSub.Subscribe(this, typeof(DialogStartCutscene));
        PubSub.Subscribe(this, typeof(CutsceneStartedMessage));
        if (director != null)
        {
            director.paused += OnDirectorPaused;
            director.stopped += OnDirectorStopped;
        }
    }

    private void OnDisable()
    {
        PubSub.Unsubscribe(this, typeof(DialogStartCutscene));
        PubSub.Unsubscribe(this, typeof(CutsceneStartedMessage));
        if (director != null)
        {
            director.paused -= OnDirectorPaused;
            director.stopped -= OnDirectorStopped;
        }
    }

    /// <summary>
    /// Plays the director when a start or resume message names this cutscene.
    /// </summary>
    public void OnPublish(IMessage message)
    {
        string requested = null;
        if (message is DialogStartCutscene start)
        {
            requested = start.cutsceneName;
        }
        else if (message is CutsceneStartedMessage resume)
        {
            requested = resume.name;
        }

        if (!string.IsNullOrEmpty(requested) && requested == CutsceneName && director != null)
        {
            director.Play();
        }
    }

    private void OnDirectorPaused(PlayableDirector pausedDirector)
    {
        PubSub.Publish(new CutscenePausedMessage());
    }

    private void OnDirectorStopped(PlayableDirector stoppedDirector)
    {
        PubSub.Publish(new CutsceneEndedMessage());
    }
}
