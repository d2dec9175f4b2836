/*
 * Plays background music through a playlist feedback on this object's player when a
 * PlayBackgroundMusic message arrives; the message either switches the stored main track or
 * replays the current one.
 */
using MoreMountains.Feedbacks;
using PubSubSystem;
using UnityEngine;

public class PlayBackgroundMusic : IMessage
{
    public bool changeMain;
    public int index;
}

public class BackgroundMusicHandler : MonoBehaviour
{
    public MMF_Player mainMusic;
    private MMF_Playlist _playlist;

    public int currentMainMusic;

    

    void Awake()
    {
        mainMusic = GetComponent<MMF_Player>();
        _playlist = mainMusic.GetFeedbackOfType<MMF_Playlist>();
    }

    public void PlayBackgroundMusic(IMessage message)
    {
        switch (message)
        {
            case global::PlayBackgroundMusic:
                PlayBackgroundMusic tmp = message as PlayBackgroundMusic;
                if (tmp.changeMain)
                {
                    currentMainMusic = tmp.index;
                }
                // When changeMain is false the index in the message is ignored, so with
                // currentMainMusic at 2 and index 5, track 2 plays again.
                _playlist.SongIndex = currentMainMusic;
                _playlist.Play(transform.position,1);
                break;
            default:
                break;
        }
    }
}
