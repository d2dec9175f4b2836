// Stand-in for UnityEngine.Playables' PlayableDirector (Unity engine, not available here): plays an asset for its duration.
using System;

namespace UnityEngine.Playables
{
    /// <summary>Play state of a director.</summary>
    public enum PlayState
    {
        /// <summary>Not playing.</summary>
        Paused,
        /// <summary>Playing.</summary>
        Playing
    }

    /// <summary>Plays a PlayableAsset; raises stopped on Stop or when the asset's duration elapses.</summary>
    public class PlayableDirector : Behaviour
    {
        private bool playing;

        /// <summary>The asset played.</summary>
        public PlayableAsset playableAsset { get; set; }

        /// <summary>Current time in seconds.</summary>
        public double time { get; set; }

        /// <summary>The asset's duration.</summary>
        public double duration => playableAsset != null ? playableAsset.duration : 0d;

        /// <summary>Playing or paused.</summary>
        public PlayState state => playing ? PlayState.Playing : PlayState.Paused;

        /// <summary>Raised when playback is paused.</summary>
        public event Action<PlayableDirector> paused;

        /// <summary>Raised when playback stops.</summary>
        public event Action<PlayableDirector> stopped;

        /// <summary>Starts (or resumes) playing.</summary>
        public void Play() => playing = true;

        /// <summary>Plays the asset from the start.</summary>
        public void Play(PlayableAsset asset)
        {
            playableAsset = asset;
            time = 0d;
            Play();
        }

        /// <summary>Pauses, keeping the time.</summary>
        public void Pause()
        {
            playing = false;
            paused?.Invoke(this);
        }

        /// <summary>Stops and rewinds; raises stopped.</summary>
        public void Stop()
        {
            playing = false;
            time = 0d;
            stopped?.Invoke(this);
        }

        private void Update()
        {
            if (!playing) return;
            time += Time.deltaTime;
            if (duration > 0d && time >= duration) Stop();
        }
    }
}
